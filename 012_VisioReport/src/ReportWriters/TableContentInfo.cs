namespace ReportWriters
{
	public struct TableContentInfo
	{
		/// <summary>
		/// массив необходимых свойств для вывода
		/// </summary>
		public string[] sProps;

		/// <summary>
		/// Properties excluded from the output table.
		/// </summary>
		public string[] sWithoutProps;

		/// <summary>
		/// Caption таблицы
		/// </summary>
		public string sCaption;
	}
}
