/*
 * Declares a named contract for managing proxy lifetimes. Callers can release a single proxy by
 * uid or extend the lifetime of several uids in one call.
 */
using System;

using Cyleno.SPP.Communication;

namespace MelneRio.Agent.DataCollectionService.Interface.Collector
{
	[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/DataCollectionPackage/IProxiedObjectContract")]
	public interface IProxiedObjectContract
	{
		[MethodDeclaration(Name = "Release")]
		void Release(Guid proxyObjectUid);

		[MethodDeclaration(Name = "ExtendLifeTime")]
		void ExtendLifeTime(Guid[] proxyObjectUids);
	}
}
