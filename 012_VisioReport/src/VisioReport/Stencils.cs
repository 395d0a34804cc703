namespace VisioReport
{
	public static class Stencils
	{
		public static void OpenStencils(Microsoft.Office.Interop.Visio.Application visioApplication)
		{
			// The stencil has to be opened before any master is read from CylenoStencil.
			CylenoStencil.OpenStencil(visioApplication, VisioCommon.AddinFolder);
		}

		/// <summary>
		/// One shared instance, so the stencil document opened here is the one later lookups use.
		/// </summary>
		public static CylenoStencil CylenoStencil { get; } = new CylenoStencil();
	}
}
