/*
 * Declares a named contract for acting on one collection within a task. Every method addresses it
 * by the pair of task id and collection id. Callers can read its state, run, stop, migrate or
 * reset it, list a page of its records, and create a field-or-method proxy under a uid they
 * supply.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.Interface.Dto;
using MelneRio.Collector;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.DataCollectionService.Interface.Collector
{
	[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/DataCollectionPackage/ICollectionContract")]
	public interface ICollectionContract
	{
		[MethodDeclaration(Name = "GetState")]
		ECollectionState GetState(Guid taskId, Guid collectionId);

		[MethodDeclaration(Name = "Run")]
		void Run(Guid taskId, Guid collectionId);

		/// <summary>
		/// Stop is the only asynchronous member here, so callers can await the stop finishing while
		/// Run returns without a result.
		/// </summary>
		[MethodDeclaration(Name = "Stop")]
		Task Stop(Guid taskId, Guid collectionId);

		[MethodDeclaration(Name = "Migrate")]
		void Migrate(Guid taskId, Guid collectionId, string id);

		[MethodDeclaration(Name = "Reset")]
		void Reset(Guid taskId, Guid collectionId, ECollectionResetOptions options);

		/// <summary>
		/// The caller chooses the proxy uid, and success is reported as a bool rather than by
		/// returning a new id.
		/// </summary>
		[MethodDeclaration(Name = "TryCreateFieldMethodProxiedObject")]
		bool TryCreateFieldMethodProxiedObject(Guid taskId, Guid collectionId, string name, Guid proxiedObjectUid);

		[MethodDeclaration(Name = "List")]
		List<RecordDto> List(PageRequest request, Guid taskId, Guid collectionId);
	}
}
