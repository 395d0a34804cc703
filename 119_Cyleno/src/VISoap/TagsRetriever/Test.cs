namespace VISoap.TagsRetriever
{
	using Cyleno.Visoap;

	/// <summary>
	/// Pass-throughs to CInventoryServiceXQueriesHelper so the generated XQuery text can be
	/// inspected on its own.
	/// </summary>
	public static class Test
	{
		#region public methods

		/// <summary>
		/// Temp method until for test
		/// </summary>
		/// <returns></returns>
		public static string GetAllTagsXQuery()
		{
			return CInventoryServiceXQueriesHelper.GetAllTagsXQuery();
		}

		/// <summary>
		/// Temp method until for test
		/// </summary>
		/// <returns></returns>
		public static string GetAllCategoryXQuery()
		{
			return CInventoryServiceXQueriesHelper.GetAllCategoryXQuery();
		}

		/// <summary>
		/// Temp method until for test
		/// </summary>
		/// <returns></returns>
		public static string GetTagsByCategoryXQuery()
		{
			// Uses the fixed category name "test", so the result only shows the shape of the
			// query.
			return CInventoryServiceXQueriesHelper.GetTagsByCategoryXQuery("test");
		}

		/// <summary>
		/// Temp method until for test
		/// </summary>
		/// <returns></returns>
		public static string GetAllTagAssignmentsXQuery(string serverGuid, CApiVersion apiVersion)
		{
			return CInventoryServiceXQueriesHelper.GetAllTagAssignmentsXQuery(serverGuid, apiVersion);
		}

		#endregion public methods
	}
}
