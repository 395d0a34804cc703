/*
 * Declares a named contract for the user pool. Callers can fetch a user by id, list a page of
 * users, or create one from a name and password, normally or as the default.
 */
using System;
using System.Collections.Generic;

using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.DataCollectionService.Interface.Collector
{
	[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/DataCollectionPackage/IUserPoolContract")]
	public interface IUserPoolContract
	{
		[MethodDeclaration(Name = "Get")]
		UserDto Get(Guid id);

		[MethodDeclaration(Name = "Create")]
		UserDto Create(string name, string password);

		[MethodDeclaration(Name = "CreateDefault")]
		UserDto CreateDefault(string name, string password);

		/// <summary>
		/// Takes no arguments, so the user it returns or creates comes from the service's own
		/// context.
		/// </summary>
		[MethodDeclaration(Name = "GetOrCreateCurrent")]
		UserDto GetOrCreateCurrent();

		[MethodDeclaration(Name = "List")]
		List<UserDto> List(PageRequest request);
	}
}
