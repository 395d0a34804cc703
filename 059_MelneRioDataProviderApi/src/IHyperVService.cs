/*
 * Extends IService with one read-write flag, ForceCredentialsValidation.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
	[
		ComVisible(true),
		InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
		Guid("16BEC001-B441-4CB3-81E6-660149038EB0"),
	]
	public interface IHyperVService : IService
	{
		Boolean ForceCredentialsValidation { get; set; }
	}


}
