/*
 * Declares a named contract for reading classes. It can fetch one class by id, a page of all
 * classes, or a page of the members of one class given its id.
 */
using System;
using System.Collections.Generic;

using MelneRio.Agent.DataCollectionService.Interface.Collector.Dto;
using Cyleno.SPP.Communication;

namespace MelneRio.Agent.DataCollectionService.Interface.Collector
{
	[TypeContractDeclaration(Name = "vcf://cyleno.com/OneAgent/DataCollectionPackage/IClassPoolContract")]
	public interface IClassPoolContract
	{
		/// <summary>
		/// The name declared in each method's attribute equals the C# method name, so a rename must
		/// update both.
		/// </summary>
		[MethodDeclaration(Name = "Get")]
		ClassDto Get(Guid id);

		[MethodDeclaration(Name = "List")]
		List<ClassDto> List(PageRequest request);

		[MethodDeclaration(Name = "MembersList")]
		List<MemberDto> MembersList(Guid classId, PageRequest request);
	}
}
