namespace DBReporter.DBCommon {

	/// <summary>
	/// Тип фильтра, применяющиеся для определения запрашиваемых узлов
	/// </summary>
	public enum ConditionType : byte
	{
		/// <summary>
		/// Тождественный
		/// </summary>
		[System.ComponentModel.Description("Equals To")]
		equals,
		/// <summary>
		/// Неравный
		/// </summary>
		[System.ComponentModel.Description("Not Equal To")]
		notequals,
		/// <summary>
		/// Начинается с
		/// </summary>
		[System.ComponentModel.Description("Starts With")]
		startswith,
		/// <summary>
		/// Заканчивается на
		/// </summary>
		[System.ComponentModel.Description("Ends With")]
		endswith,
		/// <summary>
		/// Содержит
		/// </summary>
		[System.ComponentModel.Description("Contains")]
		contains,
		/// <summary>
		/// Не содержит
		/// </summary>
		[System.ComponentModel.Description("Does not Contain")]
		notcontains,
		/// <summary>
		/// Соответствует RegEx
		/// </summary>
		[System.ComponentModel.Description("Matches RegEx")]
		match,
		/// <summary>
		/// Число тождественно
		/// </summary>
		[System.ComponentModel.Description("Is Equal To")]
		numequals,
		/// <summary>
		/// Число не тождественно
		/// </summary>
		[System.ComponentModel.Description("Is Not Equal To")]
		numnotequals,
		/// <summary>
		/// Больше
		/// </summary>
		[System.ComponentModel.Description("Is Greater Than")]
		nummore,
		/// <summary>
		/// Меньше
		/// </summary>
		[System.ComponentModel.Description("Is Less Than")]
		numless,
		/// <summary>
		/// Больше или равно
		/// </summary>
		[System.ComponentModel.Description("Is Greater or Equal To")]
		nummoreequals,
		/// <summary>
		/// Меньше или равно
		/// </summary>
		[System.ComponentModel.Description("Is Less or Equal To")]
		numlessequals,
		/// <summary>
		/// Дата равно
		/// </summary>
		[System.ComponentModel.Description("Equals To")]
		dateequals,
		/// <summary>
		/// Дата не равно
		/// </summary>
		[System.ComponentModel.Description("Is Not Equal To")]
		datenotequals,
		/// <summary>
		/// Дата больше
		/// </summary>
		[System.ComponentModel.Description("Is After")]
		datemore,
		/// <summary>
		/// Дата меньше
		/// </summary>
		[System.ComponentModel.Description("Is Before")]
		dateless,
		/// <summary>
		/// Дата больше или равно
		/// </summary>
		[System.ComponentModel.Description("Is Greater or Equal To")]
		datemoreequals,
		/// <summary>
		/// Дата меньше или равно
		/// </summary>
		[System.ComponentModel.Description("Is Less or Equal To")]
		datelessequals
	}

	/// <summary>
	/// Older enum which helps get selected option after bitwise (Invalid option value can not be equal to other options values)
	/// </summary>
	public enum ImportExportFormat
	{
		/// <summary>
		/// Represents a wide format, where each parameter has its own value column.
		/// </summary>
		Wide,
		/// <summary>
		/// Represents a tall format, where parameters are saved as name-value pairs.
		/// </summary>
		Tall,
		/// <summary>
		/// Represents invalid value option.
		/// </summary>
		Invalid
	}

	/// <summary>
	/// Результат проверки лицензии
	/// </summary>
	public enum LicenseStatus
	{
		/// <summary>
		/// Не прошла
		/// </summary>
		Failed,
		/// <summary>
		/// Прошла
		/// </summary>
		Success,
		/// <summary>
		/// Прошла, но есть предупреждение
		/// </summary>
		Warning,
		/// <summary>
		/// Лиценция не установлена
		/// </summary>
		NotInstalled
	}

	/// <summary>
	/// Тип коллекции фильтров, описывает при каких условиях ответ считается "успешным"
	/// </summary>
	public enum MatchType
	{
		/// <summary>
		/// Все условия должны выполняться
		/// </summary>
		AND,
		/// <summary>
		/// Одного условия из списка должно быть достаточно
		/// </summary>
		OR
	}

	/// <summary>
	/// This enum defines possible types of parameter values
	/// </summary>
	public enum PropertyValueType
	{
		/// <summary>
		/// Number
		/// </summary>
		Number,
		/// <summary>
		/// String
		/// </summary>
		String,
		/// <summary>
		/// Local DateTime
		/// </summary>
		DateTime,
		/// <summary>
		/// UTC DateTime
		/// </summary>
		DateTimeUTC
	}

	/// <summary>
	/// Categorization request states start at Detected = 1, so 0 is not a named value and
	/// default(RequestStatusEnum) matches none of them. Members after Detected take consecutive
	/// values: Uncategorized is 2 and ExcludedFromCategorization is 6. Any stored numbers depend on
	/// this order, so new states belong at the end and existing members must not be reordered.
	/// </summary>
	public enum RequestStatusEnum
	{
		/// <summary>
		/// Detected but not categorized
		/// </summary>
		Detected = 1,
		/// <summary>
		/// Not fully uncategorized case
		/// </summary>
		Uncategorized,
		/// <summary>
		/// Successfully categorized and auto approved
		/// </summary>
		AutoApproved,
		/// <summary>
		/// Require approval for some containers
		/// </summary>
		RequireApproval,
		/// <summary>
		/// Approved by admin
		/// </summary>
		Approved,
		/// <summary>
		/// Statistics Excluded by Storage Filter on Collection Task step
		/// </summary>
		ExcludedFromCategorization,
		/// <summary>
		/// States of an object's approval request that the retriever (106) names; their stored
		/// numbers are unknown, so they take the next free ones.
		/// </summary>
		APPROVING,
		APPROVED_FOR_WRITE,
		WaitOnSet,
		NoAdditionalAttributes,
		// The incoming-request states that the partitioned VI objects (PartitionVIObject) write.
		Set,
		Confirm,
		Confirmed,
		Overlap
	}

	/// <summary>
	/// Approval type of a business-view policy (the ApprovalType table; the stored IDs are unknown,
	/// so the members take consecutive numbers from 1). DBProviderPartitioningCommon passes the
	/// number as the row ID.
	/// </summary>
	public enum ApprovalTypeEnum
	{
		/// <summary>
		/// The policy's categories are applied without asking.
		/// </summary>
		Automatic = 1,
		/// <summary>
		/// The policy's categories wait for an administrator's confirmation.
		/// </summary>
		Confirmation,
		/// <summary>
		/// A category set by hand for one object.
		/// </summary>
		Manual,
		/// <summary>
		/// The default category of a partition.
		/// </summary>
		Default
	}
}
