/*
 * Declares a named contract for a proxied field or method. Every call addresses it by the proxy
 * uid, such as one created through the collection contract. Callers can read its name and flags,
 * get, set or reset named values, list a page of objects, invoke it, or create a method-call proxy
 * for later use.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using MelneRio.Agent.Interface.Dto;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.DataCollectionService.Interface.Collector
{
	[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/DataCollectionPackage/IFieldMethodContract")]
	public interface IFieldMethodContract
	{
		[MethodDeclaration(Name = "GetName")]
		string GetName(Guid proxiedFieldMethodUid);

		[MethodDeclaration(Name = "GetIsStatic")]
		bool GetIsStatic(Guid proxiedFieldMethodUid);

		[MethodDeclaration(Name = "GetIsCollectable")]
		bool GetIsCollectable(Guid proxiedFieldMethodUid);

		[MethodDeclaration(Name = "Get")]
		ObjectDto Get(Guid proxiedFieldMethodUid, string name);

		[MethodDeclaration(Name = "Reset")]
		void Reset(Guid proxiedFieldMethodUid, string name);

		[MethodDeclaration(Name = "Set")]
		void Set(Guid proxiedFieldMethodUid, string name, ObjectDto value);

		[MethodDeclaration(Name = "Invoke")]
		OneOfFieldMethodResultDto Invoke(Guid proxiedFieldMethodUid);

		/// <summary>
		/// InvokeEx is the same call as Invoke but also takes a cancellation token. The result type
		/// is the same for both.
		/// </summary>
		[MethodDeclaration(Name = "InvokeEx")]
		OneOfFieldMethodResultDto InvokeEx(Guid proxiedFieldMethodUid, CancellationToken cancellationToken);

		[MethodDeclaration(Name = "List")]
		List<ObjectDto> List(Guid proxiedFieldMethodUid, PageRequest request);

		/// <summary>
		/// The method-call uid is supplied by the caller, and nothing is returned. That same uid is
		/// then the key for the method-call contract's GetState, GetResult, Cancel and Execute.
		/// </summary>
		[MethodDeclaration(Name = "CreateMethodCallProxiedObject")]
		void CreateMethodCallProxiedObject(Guid proxiedFieldMethodUid, Guid proxiedMethodCallUid, ObjectDto option);
	}
}
