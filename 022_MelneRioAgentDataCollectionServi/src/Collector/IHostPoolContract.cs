/*
 * Declares a named contract for the host pool. Callers can fetch a host by id, list a page of
 * hosts, or create one from a name, either normally or as the default. Each create returns the
 * resulting host object.
 */
using System;
using System.Collections.Generic;

using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.DataCollectionService.Interface.Collector
{
	[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/DataCollectionPackage/IHostPoolContract")]
	public interface IHostPoolContract
	{
		[MethodDeclaration(Name = "Get")]
		HostDto Get(Guid id);

		[MethodDeclaration(Name = "Create")]
		HostDto Create(string name);

		[MethodDeclaration(Name = "CreateDefault")]
		HostDto CreateDefault(string name);

		[MethodDeclaration(Name = "List")]
		List<HostDto> List(PageRequest request); 
	}
}
