/*
 * Wraps stored procedures of the reporter schema, each in a sealed PRBase subclass. Each
 * constructor hands the procedure name to the base and registers the procedure's parameters
 * through AddParameter. Every class offers a bare constructor, one that attaches a SqlConnection,
 * and one that also attaches a SqlTransaction; classes with parameters add a fourth that takes the
 * connection plus every parameter value. All overloads chain to the parameterless constructor
 * first, so the parameter list exists before SetConnection, SetTransaction or any property setter
 * runs. Properties forward to SetValue, and for InputOutput parameters also read back through
 * GetValue, under the same @-prefixed names used at registration.
 */
using System;

using Microsoft.Data.SqlClient;
using System.Data;

namespace DBReporter.DataAdapters
{
	/// <summary>
	/// Registers no parameters, so construction only names reporter.GetServerSettings for the base
	/// and optionally attaches a connection and transaction.
	/// </summary>
	public sealed class GetServerSettings : PRBase	{

		

		
		public GetServerSettings():base("reporter.GetServerSettings"){
		
		
		
		} 
		
		/// <summary>
		/// Chains to this() so the base is already built with the procedure name when the
		/// connection is attached.
		/// </summary>
		public GetServerSettings(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		/// <summary>
		/// Connection is set before transaction here, as in every transaction overload among these
		/// classes.
		/// </summary>
		public GetServerSettings(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}


		
	}

	/// <summary>
	/// All four parameters are InputOutput, so unlike most classes here each property has a getter
	/// that reads the value back through GetValue as well as a setter.
	/// </summary>
	public sealed class GetServiceOwnerInfo : PRBase	{

		
		public GetServiceOwnerInfo():base("reporter.GetServiceOwnerInfo"){
			
			// For strings the only nonzero trailing number comes last: 50 here and for @Version,
			// 255 for @LogPath and 100 for @MachineName.
			base.AddParameter("@DisplayName",System.Data.ParameterDirection.InputOutput,"DisplayName",System.Data.DbType.String,0,0,50);
			base.AddParameter("@Version",System.Data.ParameterDirection.InputOutput,"Version",System.Data.DbType.String,0,0,50);
			base.AddParameter("@LogPath",System.Data.ParameterDirection.InputOutput,"LogPath",System.Data.DbType.String,0,0,255);
			base.AddParameter("@MachineName",System.Data.ParameterDirection.InputOutput,"MachineName",System.Data.DbType.String,0,0,100);
		} 
		
		public GetServiceOwnerInfo(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetServiceOwnerInfo(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Chains to this(connection), which itself chains to this(). The order is therefore:
		/// register the four parameters, attach the connection, then assign the four values through
		/// the property setters.
		/// </summary>
		public GetServiceOwnerInfo(SqlConnection connection, string _displayName,string _version,string _logPath,string _machineName):this(connection){
			this.DisplayName = _displayName;
			this.Version = _version;
			this.LogPath = _logPath;
			this.MachineName = _machineName;
		}

		public string DisplayName{
			get{
				// The cast yields null if GetValue returns null, but throws InvalidCastException
				// for any other non-string object, such as DBNull.Value.
				return (string) base.GetValue("@DisplayName");
			}
			set{
				base.SetValue("@DisplayName",value);
				
			}
		}

		public string Version{
			get{
				return (string) base.GetValue("@Version");
			}
			set{
				base.SetValue("@Version",value);
				
			}
		}

		public string LogPath{
			get{
				return (string) base.GetValue("@LogPath");
			}
			set{
				base.SetValue("@LogPath",value);
				
			}
		}

		public string MachineName{
			get{
				return (string) base.GetValue("@MachineName");
			}
			set{
				base.SetValue("@MachineName",value);
				
			}
		}
	}

	public sealed class GetSession : PRBase	{

		
		public GetSession():base("reporter.GetSession"){
			
			// Int32 parameters carry 10,0,0 as trailing numbers; Byte parameters carry 3,0,0,
			// Booleans 0,0,0, and strings move their nonzero value to the last slot.
			base.AddParameter("@taskSessionID",System.Data.ParameterDirection.Input,"taskSessionID",System.Data.DbType.Int32,10,0,0);
		} 
		
		public GetSession(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		/// <summary>
		/// No overload accepts a transaction together with a session ID. A transactional caller
		/// builds with this constructor and then assigns taskSessionID.
		/// </summary>
		public GetSession(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetSession(SqlConnection connection, int _taskSessionID):this(connection){
			this.taskSessionID = _taskSessionID;
		}

		/// <summary>
		/// There is no getter, so code cannot read back through this wrapper what it set.
		/// </summary>
		public int taskSessionID{			
			set{
				base.SetValue("@taskSessionID",value);				
			}
		}			
	}

	public sealed class GetSessionsWithoutLogs : PRBase	{

		
		public GetSessionsWithoutLogs():base("reporter.GetSessionsWithoutLogs"){
			
			base.AddParameter("@startRow",System.Data.ParameterDirection.Input,"startRow",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@count",System.Data.ParameterDirection.Input,"count",System.Data.DbType.Int32,10,0,0);
			// Because orderColumn is a C# byte, callers can pass only 0 to 255. An int must be
			// cast explicitly, and in an unchecked context the cast wraps, so (byte)300 becomes
			// 44.
			base.AddParameter("@orderColumn",System.Data.ParameterDirection.Input,"orderColumn",System.Data.DbType.Byte,3,0,0);
			base.AddParameter("@includeInvisible",System.Data.ParameterDirection.Input,"includeInvisible",System.Data.DbType.Boolean,0,0,0);
			base.AddParameter("@includeDerivatives",System.Data.ParameterDirection.Input,"includeDerivatives",System.Data.DbType.Boolean,0,0,0);
		} 
		
		public GetSessionsWithoutLogs(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetSessionsWithoutLogs(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetSessionsWithoutLogs(SqlConnection connection, int _startRow,int _count,byte _orderColumn,bool _includeInvisible,bool _includeDerivatives):this(connection){
			this.startRow = _startRow;
			this.count = _count;
			this.orderColumn = _orderColumn;
			this.includeInvisible = _includeInvisible;
			this.includeDerivatives = _includeDerivatives;
		}

		/// <summary>
		/// No validation happens here: negative or zero row and count values reach SetValue
		/// unchanged.
		/// </summary>
		public int startRow{			
			set{
				base.SetValue("@startRow",value);				
			}
		}
			
		public int count{			
			set{
				base.SetValue("@count",value);				
			}
		}
			
		public byte orderColumn{			
			set{
				base.SetValue("@orderColumn",value);				
			}
		}
			
		public bool includeInvisible{			
			set{
				base.SetValue("@includeInvisible",value);				
			}
		}
			
		public bool includeDerivatives{			
			set{
				base.SetValue("@includeDerivatives",value);				
			}
		}			
	}

	/// <summary>
	/// Sends a whole set of session IDs as one string parameter rather than one parameter per ID.
	/// </summary>
	public sealed class GetSessionsWithoutLogsByIDs : PRBase	{

		
		public GetSessionsWithoutLogsByIDs():base("reporter.GetSessionsWithoutLogsByIDs"){
			
			// The last trailing number is -1, where every other string parameter here uses a
			// positive value such as 50, 255 or 1024.
			base.AddParameter("@SessionIDsStr",System.Data.ParameterDirection.Input,"SessionIDsStr",System.Data.DbType.String,0,0,-1);
		} 
		
		public GetSessionsWithoutLogsByIDs(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetSessionsWithoutLogsByIDs(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// The string is forwarded exactly as given. Nothing here splits, trims or checks its
		/// format, so the caller must build it in the form the procedure reads.
		/// </summary>
		public GetSessionsWithoutLogsByIDs(SqlConnection connection, string _sessionIDsStr):this(connection){
			this.SessionIDsStr = _sessionIDsStr;
		}

		public string SessionIDsStr{			
			set{
				base.SetValue("@SessionIDsStr",value);				
			}
		}			
	}

	public sealed class GetStartAggregatePropertiesTask : PRBase	{

		
		public GetStartAggregatePropertiesTask():base("reporter.GetStartAggregatePropertiesTask"){
			
			base.AddParameter("@result",System.Data.ParameterDirection.InputOutput,"result",System.Data.DbType.Boolean,0,0,0);
		} 
		
		public GetStartAggregatePropertiesTask(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetStartAggregatePropertiesTask(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetStartAggregatePropertiesTask(SqlConnection connection, bool _result):this(connection){
			this.result = _result;
		}

		public bool result{
			get{
				// Unboxing to bool throws NullReferenceException if GetValue returns null, and
				// InvalidCastException for DBNull or any non-bool value. Read this only once
				// @result holds a bool.
				return (bool) base.GetValue("@result");
			}
			set{
				base.SetValue("@result",value);
				
			}
		}
	}

	public sealed class GetStartBusinessViewTask : PRBase	{

		
		public GetStartBusinessViewTask():base("reporter.GetStartBusinessViewTask"){
			
			base.AddParameter("@result",System.Data.ParameterDirection.InputOutput,"result",System.Data.DbType.Boolean,0,0,0);
		} 
		
		public GetStartBusinessViewTask(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetStartBusinessViewTask(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetStartBusinessViewTask(SqlConnection connection, bool _result):this(connection){
			this.result = _result;
		}

		public bool result{
			get{
				// Same unboxing rule as the other result getter: anything other than a boxed bool
				// throws.
				return (bool) base.GetValue("@result");
			}
			set{
				base.SetValue("@result",value);
				
			}
		}
	}

	/// <summary>
	/// Looks up a procedure from two string inputs, a schema and a procedure name.
	/// </summary>
	public sealed class GetStoredProcedureInfo : PRBase	{

		
		public GetStoredProcedureInfo():base("reporter.GetStoredProcedureInfo"){
			
			// The two strings differ in their last trailing number: 500 for @SchemaName and 1024
			// for @ProcedureName.
			base.AddParameter("@SchemaName",System.Data.ParameterDirection.Input,"SchemaName",System.Data.DbType.String,0,0,500);
			base.AddParameter("@ProcedureName",System.Data.ParameterDirection.Input,"ProcedureName",System.Data.DbType.String,0,0,1024);
		} 
		
		public GetStoredProcedureInfo(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetStoredProcedureInfo(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Schema is assigned before procedure name. Neither setter checks for null, so null
		/// strings reach SetValue as they are.
		/// </summary>
		public GetStoredProcedureInfo(SqlConnection connection, string _schemaName,string _procedureName):this(connection){
			this.SchemaName = _schemaName;
			this.ProcedureName = _procedureName;
		}

		public string SchemaName{			
			set{
				base.SetValue("@SchemaName",value);				
			}
		}
			
		public string ProcedureName{			
			set{
				base.SetValue("@ProcedureName",value);				
			}
		}			
	}

	public sealed class GetTaskCommonInfo : PRBase	{

		
		public GetTaskCommonInfo():base("reporter.GetTaskCommonInfo"){
			
			base.AddParameter("@TaskID",System.Data.ParameterDirection.Input,"TaskID",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@DeletedTask",System.Data.ParameterDirection.Input,"DeletedTask",System.Data.DbType.Boolean,0,0,0);
		} 
		
		public GetTaskCommonInfo(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetTaskCommonInfo(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Both values go through the write-only setters after the connection is attached.
		/// </summary>
		public GetTaskCommonInfo(SqlConnection connection, int _taskID,bool _deletedTask):this(connection){
			this.TaskID = _taskID;
			this.DeletedTask = _deletedTask;
		}

		public int TaskID{			
			set{
				base.SetValue("@TaskID",value);				
			}
		}
			
		public bool DeletedTask{			
			set{
				base.SetValue("@DeletedTask",value);				
			}
		}			
	}

	public sealed class GetTaskContainers : PRBase	{

		
		public GetTaskContainers():base("reporter.GetTaskContainers"){
			
			base.AddParameter("@TaskID",System.Data.ParameterDirection.Input,"TaskID",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@DeletedContainer",System.Data.ParameterDirection.Input,"DeletedContainer",System.Data.DbType.Boolean,0,0,0);
		} 
		
		public GetTaskContainers(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetTaskContainers(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetTaskContainers(SqlConnection connection, int _taskID,bool _deletedContainer):this(connection){
			this.TaskID = _taskID;
			this.DeletedContainer = _deletedContainer;
		}

		public int TaskID{			
			set{
				base.SetValue("@TaskID",value);				
			}
		}
			
		public bool DeletedContainer{			
			set{
				base.SetValue("@DeletedContainer",value);				
			}
		}			
	}

	/// <summary>
	/// Same TaskID and IncludeDeleted pair as GetTaskContainersVCloud, bound to
	/// reporter.GetTaskContainersBackup.
	/// </summary>
	public sealed class GetTaskContainersBackup : PRBase	{

		
		public GetTaskContainersBackup():base("reporter.GetTaskContainersBackup"){
			
			base.AddParameter("@TaskID",System.Data.ParameterDirection.Input,"TaskID",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@IncludeDeleted",System.Data.ParameterDirection.Input,"IncludeDeleted",System.Data.DbType.Boolean,0,0,0);
		} 
		
		public GetTaskContainersBackup(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetTaskContainersBackup(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetTaskContainersBackup(SqlConnection connection, int _taskID,bool _includeDeleted):this(connection){
			this.TaskID = _taskID;
			this.IncludeDeleted = _includeDeleted;
		}

		public int TaskID{			
			set{
				base.SetValue("@TaskID",value);				
			}
		}
			
		public bool IncludeDeleted{			
			set{
				base.SetValue("@IncludeDeleted",value);				
			}
		}			
	}

	public sealed class GetTaskContainersHyperV : PRBase	{

		
		public GetTaskContainersHyperV():base("reporter.GetTaskContainersHyperV"){
			
			base.AddParameter("@TaskID",System.Data.ParameterDirection.Input,"TaskID",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@IncludeDeleted",System.Data.ParameterDirection.Input,"IncludeDeleted",System.Data.DbType.Boolean,0,0,0);
			// This @SchemaName ends in 128, while the @SchemaName of GetStoredProcedureInfo ends
			// in 500; the same name carries a different trailing value in each procedure.
			base.AddParameter("@SchemaName",System.Data.ParameterDirection.Input,"SchemaName",System.Data.DbType.String,0,0,128);
		} 
		
		public GetTaskContainersHyperV(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetTaskContainersHyperV(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// The schema name is assigned last, after the two value-type parameters, and is passed
		/// through even when null.
		/// </summary>
		public GetTaskContainersHyperV(SqlConnection connection, int _taskID,bool _includeDeleted,string _schemaName):this(connection){
			this.TaskID = _taskID;
			this.IncludeDeleted = _includeDeleted;
			this.SchemaName = _schemaName;
		}

		public int TaskID{			
			set{
				base.SetValue("@TaskID",value);				
			}
		}
			
		public bool IncludeDeleted{			
			set{
				base.SetValue("@IncludeDeleted",value);				
			}
		}
			
		public string SchemaName{			
			set{
				base.SetValue("@SchemaName",value);				
			}
		}			
	}

	/// <summary>
	/// Registers only TaskID and IncludeDeleted, with no schema input, unlike
	/// GetTaskContainersHyperV.
	/// </summary>
	public sealed class GetTaskContainersVCloud : PRBase	{

		
		public GetTaskContainersVCloud():base("reporter.GetTaskContainersVCloud"){
			
			base.AddParameter("@TaskID",System.Data.ParameterDirection.Input,"TaskID",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@IncludeDeleted",System.Data.ParameterDirection.Input,"IncludeDeleted",System.Data.DbType.Boolean,0,0,0);
		} 
		
		public GetTaskContainersVCloud(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetTaskContainersVCloud(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetTaskContainersVCloud(SqlConnection connection, int _taskID,bool _includeDeleted):this(connection){
			this.TaskID = _taskID;
			this.IncludeDeleted = _includeDeleted;
		}

		public int TaskID{			
			set{
				base.SetValue("@TaskID",value);				
			}
		}
			
		public bool IncludeDeleted{			
			set{
				base.SetValue("@IncludeDeleted",value);				
			}
		}			
	}

	/// <summary>
	/// Same TaskID and DeletedTask inputs as GetTaskCommonInfo, with a different procedure name.
	/// </summary>
	public sealed class GetTaskEmailMessageSettings : PRBase	{

		
		public GetTaskEmailMessageSettings():base("reporter.GetTaskEmailMessageSettings"){
			
			base.AddParameter("@TaskID",System.Data.ParameterDirection.Input,"TaskID",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@DeletedTask",System.Data.ParameterDirection.Input,"DeletedTask",System.Data.DbType.Boolean,0,0,0);
		} 
		
		public GetTaskEmailMessageSettings(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetTaskEmailMessageSettings(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetTaskEmailMessageSettings(SqlConnection connection, int _taskID,bool _deletedTask):this(connection){
			this.TaskID = _taskID;
			this.DeletedTask = _deletedTask;
		}

		public int TaskID{			
			set{
				base.SetValue("@TaskID",value);				
			}
		}
			
		public bool DeletedTask{			
			set{
				base.SetValue("@DeletedTask",value);				
			}
		}			
	}

	public sealed class GetTaskSessionsWithoutLogs : PRBase	{

		
		public GetTaskSessionsWithoutLogs():base("reporter.GetTaskSessionsWithoutLogs"){
			
			base.AddParameter("@startRow",System.Data.ParameterDirection.Input,"startRow",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@count",System.Data.ParameterDirection.Input,"count",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@orderColumn",System.Data.ParameterDirection.Input,"orderColumn",System.Data.DbType.Byte,3,0,0);
			base.AddParameter("@includeInvisible",System.Data.ParameterDirection.Input,"includeInvisible",System.Data.DbType.Boolean,0,0,0);
		} 
		
		public GetTaskSessionsWithoutLogs(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetTaskSessionsWithoutLogs(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// As elsewhere, the row window and order column are forwarded unchecked; a count of zero
		/// or a negative startRow goes straight to SetValue.
		/// </summary>
		public GetTaskSessionsWithoutLogs(SqlConnection connection, int _startRow,int _count,byte _orderColumn,bool _includeInvisible):this(connection){
			this.startRow = _startRow;
			this.count = _count;
			this.orderColumn = _orderColumn;
			this.includeInvisible = _includeInvisible;
		}

		public int startRow{			
			set{
				base.SetValue("@startRow",value);				
			}
		}
			
		public int count{			
			set{
				base.SetValue("@count",value);				
			}
		}
			
		public byte orderColumn{			
			set{
				base.SetValue("@orderColumn",value);				
			}
		}
			
		public bool includeInvisible{			
			set{
				base.SetValue("@includeInvisible",value);				
			}
		}			
	}

	public sealed class GetTaskSubsessions : PRBase	{

		
		public GetTaskSubsessions():base("reporter.GetTaskSubsessions"){
			
			base.AddParameter("@ParentSessionID",System.Data.ParameterDirection.Input,"ParentSessionID",System.Data.DbType.Int32,10,0,0);
		} 
		
		public GetTaskSubsessions(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetTaskSubsessions(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetTaskSubsessions(SqlConnection connection, int _parentSessionID):this(connection){
			this.ParentSessionID = _parentSessionID;
		}

		public int ParentSessionID{			
			set{
				base.SetValue("@ParentSessionID",value);				
			}
		}			
	}

	public sealed class GetUITree : PRBase	{

		
		public GetUITree():base("reporter.GetUITree"){
			
			base.AddParameter("@ChainID",System.Data.ParameterDirection.Input,"ChainID",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@SessionID",System.Data.ParameterDirection.Input,"SessionID",System.Data.DbType.Int32,10,0,0);
			// Here @SID ends in 64, while @SID ends in 184 in GetVisibleInfrastructures and in 160
			// in GetWorkspaceReports.
			base.AddParameter("@SID",System.Data.ParameterDirection.Input,"SID",System.Data.DbType.String,0,0,64);
		} 
		
		public GetUITree(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetUITree(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetUITree(SqlConnection connection, int _chainID,int _sessionID,string _sid):this(connection){
			this.ChainID = _chainID;
			this.SessionID = _sessionID;
			this.SID = _sid;
		}

		public int ChainID{			
			set{
				base.SetValue("@ChainID",value);				
			}
		}
			
		public int SessionID{			
			set{
				base.SetValue("@SessionID",value);				
			}
		}
			
		public string SID{			
			set{
				base.SetValue("@SID",value);				
			}
		}			
	}

	/// <summary>
	/// Registers no parameters; like GetServerSettings it has only the three construction paths.
	/// </summary>
	public sealed class GetUncommitedSessionList : PRBase	{

		

		
		public GetUncommitedSessionList():base("reporter.GetUncommitedSessionList"){
		
		
		
		} 
		
		public GetUncommitedSessionList(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetUncommitedSessionList(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}


		
	}

	/// <summary>
	/// Registers no parameters. A caller only supplies a connection and, if needed, a transaction.
	/// </summary>
	public sealed class GetUserChains : PRBase	{

		

		
		public GetUserChains():base("reporter.GetUserChains"){
		
		
		
		} 
		
		public GetUserChains(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetUserChains(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}


		
	}

	public sealed class GetUsers : PRBase	{

		
		public GetUsers():base("reporter.GetUsers"){
			
			base.AddParameter("@ID",System.Data.ParameterDirection.Input,"ID",System.Data.DbType.Int32,10,0,0);
		} 
		
		public GetUsers(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetUsers(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetUsers(SqlConnection connection, int _id):this(connection){
			this.ID = _id;
		}

		public int ID{			
			set{
				base.SetValue("@ID",value);				
			}
		}			
	}

	public sealed class GetUsersDashboardWidget : PRBase	{

		
		public GetUsersDashboardWidget():base("reporter.GetUsersDashboardWidget"){
			
			base.AddParameter("@Dashboard",System.Data.ParameterDirection.Input,"Dashboard",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@userID",System.Data.ParameterDirection.Input,"userID",System.Data.DbType.Int32,10,0,0);
		} 
		
		public GetUsersDashboardWidget(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetUsersDashboardWidget(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// The dashboard value is set before the user ID; both are plain ints with no range check.
		/// </summary>
		public GetUsersDashboardWidget(SqlConnection connection, int _dashboard,int _userID):this(connection){
			this.Dashboard = _dashboard;
			this.userID = _userID;
		}

		public int Dashboard{			
			set{
				base.SetValue("@Dashboard",value);				
			}
		}
			
		public int userID{			
			set{
				base.SetValue("@userID",value);				
			}
		}			
	}

	/// <summary>
	/// Registers no parameters, so the base receives only the procedure name.
	/// </summary>
	public sealed class GetValuesForWidgetReloadDecision : PRBase	{

		

		
		public GetValuesForWidgetReloadDecision():base("reporter.GetValuesForWidgetReloadDecision"){
		
		
		
		} 
		
		public GetValuesForWidgetReloadDecision(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetValuesForWidgetReloadDecision(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}


		
	}

	/// <summary>
	/// Registers no parameters and, like the other parameterless wrappers, exposes no properties.
	/// </summary>
	public sealed class GetVCDInfo : PRBase	{

		

		
		public GetVCDInfo():base("reporter.GetVCDInfo"){
		
		
		
		} 
		
		public GetVCDInfo(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetVCDInfo(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}


		
	}

	/// <summary>
	/// Registers no parameters; the connection and transaction overloads are the only state a
	/// caller adds.
	/// </summary>
	public sealed class GetCylenoProductVersion : PRBase	{

		

		
		public GetCylenoProductVersion():base("reporter.GetCylenoProductVersion"){
		
		
		
		} 
		
		public GetCylenoProductVersion(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetCylenoProductVersion(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}


		
	}

	public sealed class GetVisibleInfrastructures : PRBase	{

		
		public GetVisibleInfrastructures():base("reporter.GetVisibleInfrastructures"){
			
			base.AddParameter("@SID",System.Data.ParameterDirection.Input,"SID",System.Data.DbType.String,0,0,184);
		} 
		
		public GetVisibleInfrastructures(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetVisibleInfrastructures(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetVisibleInfrastructures(SqlConnection connection, string _sid):this(connection){
			this.SID = _sid;
		}

		public string SID{			
			set{
				base.SetValue("@SID",value);				
			}
		}			
	}

	public sealed class GetWidget : PRBase	{

		
		public GetWidget():base("reporter.GetWidget"){
			
			base.AddParameter("@WidgetID",System.Data.ParameterDirection.Input,"WidgetID",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@ExtensionModule",System.Data.ParameterDirection.Input,"ExtensionModule",System.Data.DbType.Int32,10,0,0);
		} 
		
		public GetWidget(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetWidget(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetWidget(SqlConnection connection, int _widgetID,int _extensionModule):this(connection){
			this.WidgetID = _widgetID;
			this.ExtensionModule = _extensionModule;
		}

		public int WidgetID{			
			set{
				base.SetValue("@WidgetID",value);				
			}
		}
			
		public int ExtensionModule{			
			set{
				base.SetValue("@ExtensionModule",value);				
			}
		}			
	}

	public sealed class GetWidgetByReport : PRBase	{

		
		public GetWidgetByReport():base("reporter.GetWidgetByReport"){
			
			base.AddParameter("@ReportID",System.Data.ParameterDirection.Input,"ReportID",System.Data.DbType.Int32,10,0,0);
		} 
		
		public GetWidgetByReport(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetWidgetByReport(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		public GetWidgetByReport(SqlConnection connection, int _reportID):this(connection){
			this.ReportID = _reportID;
		}

		public int ReportID{			
			set{
				base.SetValue("@ReportID",value);				
			}
		}			
	}

	/// <summary>
	/// Has the widest parameter set among these classes: a Byte filter, three Int32 folder or pack
	/// IDs, and two strings.
	/// </summary>
	public sealed class GetWorkspaceReports : PRBase	{

		
		public GetWorkspaceReports():base("reporter.GetWorkspaceReports"){
			
			// @includeTypes is a Byte with trailing 3,0,0, like @orderColumn in the session paging
			// classes. In C# it accepts only 0 to 255.
			base.AddParameter("@includeTypes",System.Data.ParameterDirection.Input,"includeTypes",System.Data.DbType.Byte,3,0,0);
			base.AddParameter("@rs_Folder",System.Data.ParameterDirection.Input,"rs_Folder",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@reportPack",System.Data.ParameterDirection.Input,"reportPack",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@userFolder",System.Data.ParameterDirection.Input,"userFolder",System.Data.DbType.Int32,10,0,0);
			base.AddParameter("@SID",System.Data.ParameterDirection.Input,"SID",System.Data.DbType.String,0,0,160);
			// @TenantSID ends in 300 and @SID in 160, so the two string inputs carry different
			// trailing values.
			base.AddParameter("@TenantSID",System.Data.ParameterDirection.Input,"TenantSID",System.Data.DbType.String,0,0,300);
		} 
		
		public GetWorkspaceReports(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public GetWorkspaceReports(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

		/// <summary>
		/// Assigns the six values in the order they were registered. Each argument passes through
		/// its property to SetValue unchanged, including null strings.
		/// </summary>
		public GetWorkspaceReports(SqlConnection connection, byte _includeTypes,int _rs_Folder,int _reportPack,int _userFolder,string _sid,string _tenantSID):this(connection){
			this.includeTypes = _includeTypes;
			this.rs_Folder = _rs_Folder;
			this.reportPack = _reportPack;
			this.userFolder = _userFolder;
			this.SID = _sid;
			this.TenantSID = _tenantSID;
		}

		public byte includeTypes{			
			set{
				base.SetValue("@includeTypes",value);				
			}
		}
			
		public int rs_Folder{			
			set{
				base.SetValue("@rs_Folder",value);				
			}
		}
			
		public int reportPack{			
			set{
				base.SetValue("@reportPack",value);				
			}
		}
			
		public int userFolder{			
			set{
				base.SetValue("@userFolder",value);				
			}
		}
			
		public string SID{			
			set{
				base.SetValue("@SID",value);				
			}
		}
			
		public string TenantSID{			
			set{
				base.SetValue("@TenantSID",value);				
			}
		}			
	}

	/// <summary>
	/// Registers no parameters. The transaction overload attaches the connection first and then the
	/// caller's SqlTransaction.
	/// </summary>
	public sealed class InitFirstSession : PRBase	{

		

		
		public InitFirstSession():base("reporter.InitFirstSession"){
		
		
		
		} 
		
		public InitFirstSession(SqlConnection connection):this(){
			this.SetConnection(connection);
		}

		public InitFirstSession(SqlConnection connection, SqlTransaction transction):this(){
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}


		
	}
}
