/*
 * Declares a named contract for a method-call proxy, addressed by its uid. Callers can read its
 * state and result, execute it, or cancel it.
 */
using System;

using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.DataCollectionService.Interface.Collector
{
	[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/DataCollectionPackage/IMethodCallContract")]
	public interface IMethodCallContract
	{
		/// <summary>
		/// State comes back as a plain int, with no enum declared here to name its values.
		/// </summary>
		[MethodDeclaration(Name = "GetState")]
		int GetState(Guid proxiedMethodCallUid);

		[MethodDeclaration(Name = "GetResult")]
		OneOfFieldMethodResultDto GetResult(Guid proxiedMethodCallUid);

		[MethodDeclaration(Name = "Cancel")]
		void Cancel(Guid proxiedMethodCallUid);

		[MethodDeclaration(Name = "Execute")]
		void Execute(Guid proxiedMethodCallUid);
	}
}
