/*
 * Declares a named contract for the task pool. Callers can deploy a task, check or fetch one by
 * id, remove it, or list a page of tasks.
 */
using System;
using System.Collections.Generic;

using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Collector;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.DataCollectionService.Interface.Collector
{
	[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/DataCollectionPackage/ITaskPoolContract")]
	public interface ITaskPoolContract
	{
		[MethodDeclaration(Name = "Deploy")]
		TaskDto Deploy(string resource, Guid host, Guid user, string group, ETaskFeature feature, DeploymentDataDto data);

		[MethodDeclaration(Name = "Contains")]
		bool Contains(Guid id);

		[MethodDeclaration(Name = "At")]
		TaskDto At(Guid id);

		[MethodDeclaration(Name = "Remove")]
		void Remove(Guid id);

		[MethodDeclaration(Name = "List")]
		List<TaskDto> List(PageRequest request);
	}
}
