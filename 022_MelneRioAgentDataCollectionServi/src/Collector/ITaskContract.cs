/*
 * Declares a named contract for one task, addressed by its id. Callers can read its state, host
 * and user, switch its user, run or stop it, deploy a resource into a new collection, and list a
 * page of its collections.
 */
using System;
using System.Collections.Generic;

using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.DataCollectionService.Interface.Collector
{
	[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/DataCollectionPackage/ITaskContract")]
	public interface ITaskContract
	{
		[MethodDeclaration(Name = "GetState")]
		ETaskState GetState(Guid taskId);

		[MethodDeclaration(Name = "GetHost")]
		Guid GetHost(Guid taskId);

		[MethodDeclaration(Name = "GetUser")]
		Guid GetUser(Guid taskId);

		/// <summary>
		/// Switching the user returns a Guid, unlike the void Run and Stop.
		/// </summary>
		[MethodDeclaration(Name = "SwitchUser")]
		Guid SwitchUser(Guid taskId, Guid userId);

		[MethodDeclaration(Name = "Run")]
		void Run(Guid taskId);

		[MethodDeclaration(Name = "Stop")]
		void Stop(Guid taskId);

		/// <summary>
		/// Deploy here returns a collection inside the task. The pool's Deploy instead returns a
		/// whole task.
		/// </summary>
		[MethodDeclaration(Name = "Deploy")]
		CollectionDto Deploy(Guid taskId, string resource);

		[MethodDeclaration(Name = "List")]
		List<CollectionDto> List(PageRequest request, Guid taskId);
	}
}
