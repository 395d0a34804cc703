/*
 * Runs PowerShell commands and scripts against a server reached through Connect-VIServer, using
 * one lazily built runspace per instance. Every public entry point calls init first, which
 * disposes any earlier runspace, creates a new one with the automation module loaded, opens it and
 * logs in with the stored credentials. Only a login with no errors sets the flag that makes later
 * init calls return at once. Commands then go through executeCommand, which builds a pipeline, may
 * append a formatting cmdlet chosen by Mode, and gathers output and error records into a
 * CommandResult. ProcessResult turns gathered errors into a thrown AggregateException, and Dispose
 * releases the runspace and any helper process.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using Utilities;
using System.Security;


namespace VISoap.PSHelper
{
  public class PSCommander : IDisposable
  {
    /// <summary>
    /// Pairs a pipeline's output objects with its error records, which executeCommand wraps as
    /// PSObject; the collections are stored as given.
    /// </summary>
    public class CommandResult
    {
      private Collection<PSObject> m_Objects;
      private Collection<PSObject> m_Errors;

      public Collection<PSObject> Objects => m_Objects;

      public Collection<PSObject> Errors => m_Errors;

      public CommandResult(Collection<PSObject> objects, Collection<PSObject> errors)
      {
        m_Objects = objects;
        m_Errors = errors;
      }
    }

    private string _serverName;
    private string _user;
    private string _password;
    private int _port;
    /// <summary>
    /// Cached by Vi_version; it stays null when the query yields no non-null object, so the next
    /// read queries again.
    /// </summary>
    private Version _vi_version;
    /// <summary>
    /// Set only when the module had to be loaded in a separate PowerShell process; Dispose releases
    /// it with the runspace.
    /// </summary>
    private PowerShellProcessInstance m_PowerShellProcessInstance;
    private Runspace _runspace;
    /// <summary>
    /// Static, so pipeline invocations from every PSCommander instance in the process run one at a
    /// time.
    /// </summary>
    private static object sync_obj = new object();
    private bool _init;

    /// <summary>
    /// Grid and Text each append a formatting cmdlet in executeCommand; any other value returns the
    /// raw output objects.
    /// </summary>
    private PSCommanderResultMode _mode;
    public string ServerName => _serverName;

    public PSCommanderResultMode Mode
    {
      get => _mode;
      set => _mode = value;
    }

    public Version Vi_version
    {
      get
      {
        if (_vi_version == null)
        {
          this.init();
          // Runs as a script so the property path is evaluated on the global default server that
          // Connect-VIServer set; errors in the result are not checked here.
          var res = executeCommand(@"$global:DefaultVIServer.ExtensionData.Content.About.Version", true, new CommandParameter[0]);
          if (res.Objects != null)
            foreach (var po in res.Objects)
              if (po != null)
              {
                // The first non-null object's text is parsed, e.g. "7.0.3" gives Major 7, Minor 0,
                // Build 3; text that Version cannot parse throws here.
                _vi_version = new Version(po.ToString());
                break;
              }
        }

        return _vi_version;
      }
    }

    public Collection<PSObject> GetAdvancedSetting(string setting)
    {
      if (setting == null)
        throw new ArgumentNullException("GetAdvancedSetting");
      if (string.IsNullOrEmpty(setting))
        throw new ArgumentException("GetAdvancedSetting");
      this.init();
      // The setting name is bound to the script's $Name parameter instead of being joined into the
      // script text.
      string scriptGetAS = @"param($Name) Get-AdvancedSetting -Entity $global:DefaultVIServer -Name $Name";
      var res = executeCommand(scriptGetAS, true, new[] { new CommandParameter("Name", setting) });
      if (res == null)
        throw new InvalidOperationException(scriptGetAS);
      // Throws AggregateException when any error record came back, so callers only get objects
      // from an error-free run.
      ProcessResult(res);
      return res.Objects;
    }

    /// <summary>
    /// Uses port 443 when no port is given.
    /// </summary>
    public PSCommander(string serverName, string user, string password) : this(serverName, user, password, 443)
    { }

    public PSCommander(string serverName, string user, string password, int port)
    {
      _serverName = serverName;
      _user = user;
      _password = password;
      _port = port;
    }

    /// <summary>
    /// Error records are returned in the result, not thrown; callers must inspect Errors
    /// themselves.
    /// </summary>
    public CommandResult ExecuteScript(string commandText)
    {
      this.init();
      return executeCommand(commandText, true, null);
    }

    /// <summary>
    /// The text is treated as one command name, and any parameters are bound to it by name.
    /// </summary>
    public CommandResult ExecuteCommand(string commandText)
    {
      this.init();
      return executeCommand(commandText, false, null);
    }

    public CommandResult ExecuteCommand(string commandText, IEnumerable<CommandParameter> parameters)
    {
      this.init();
      return executeCommand(commandText, false, parameters);
    }

    private PSCredential createPSCredentials()
    {
      SecureString pwdSecureString = new SecureString();
      // A null password makes this loop throw NullReferenceException.
      foreach (char c in _password)
        pwdSecureString.AppendChar(c);
      return new PSCredential(_user, pwdSecureString);
    }

    /// <summary>
    /// With automation true the module is imported into the session state; if that import throws
    /// PSArgumentException, the module is loaded in a separate PowerShell process instead. init is
    /// the only caller and always passes true.
    /// </summary>
    private static Runspace createRunSpace(bool automation, out PowerShellProcessInstance psInstance)
    {
      psInstance = null;
      Runspace runspace = null;
      if (automation)
      {
        var iss = InitialSessionState.Create();
        try
        {
          iss.ImportPSModule(new string[] { "EvteTo.VimAutomation.Core" });
        }
        catch (PSArgumentException e)//Module not found.
        {
          PowerShellProcessInstance ppsi = null;
          try
          {
            ppsi = new PowerShellProcessInstance();
            // The out-of-process runspace starts with an empty type table and no module, so it is
            // opened here and the module is imported by running a command.
            runspace = RunspaceFactory.CreateOutOfProcessRunspace(new TypeTable(new string[0]), ppsi);
            runspace.Open();
            Command cmd = createCommand("Import-Module", false, new[] {
                new CommandParameter("Name", "EvteTo.VimAutomation.Core")
          });

            using (var pipeline = runspace.CreatePipeline())
            {
              pipeline.Commands.Add(cmd);//import after Open()
              pipeline.Invoke();
              System.Text.StringBuilder error_str = new System.Text.StringBuilder();
              // Any text on the error stream counts as a failed import and aborts the fallback.
              while (!pipeline.Error.EndOfPipeline)
              {
                var item = pipeline.Error.Read();
                if (item != null)
                  error_str.AppendLine(item.ToString());
              }
              if (error_str.Length > 0)
                throw new InvalidOperationException(error_str.ToString());
            }

            // The helper process is handed to the caller only on success, so the caller owns it
            // alongside the runspace.
            psInstance = ppsi;
            return runspace;

          }
          catch (Exception)
          {
            BaseLog.WriteError(e);
            // Releases whatever was created before the failure, then rethrows so init never sees a
            // half-built runspace.
            if (runspace != null)
              runspace.Dispose();
            if (ppsi != null)
              ppsi.Dispose();
            throw;
          }
        }

        // This runspace is not opened here; init opens it, while the out-of-process one is already
        // open and skips that step.
        runspace = RunspaceFactory.CreateRunspace(iss);
      }
      else
        runspace = RunspaceFactory.CreateRunspace();

      return runspace;
    }

    private void init()
    {
      if (_init)
        return;
      // Clears any runspace and process left by an earlier failed attempt before building new
      // ones.
      Dispose();
      _runspace = createRunSpace(true, out m_PowerShellProcessInstance);

      if (_runspace.RunspaceStateInfo.State != RunspaceState.Opened)
        _runspace.Open();
      // Logs in with a credential built from the stored user and password on the stored port.
      var cmdResult = executeCommand("Connect-VIServer", false, new CommandParameter[]{
                new CommandParameter("server", _serverName),
                new CommandParameter("credential", createPSCredentials()),
        new CommandParameter("port", _port)
            }
      );
      // Throws on login errors before _init is set, so the next call retries the whole setup with
      // a fresh runspace; the earlier runspace is disposed at the start of that retry.
      ProcessResult(cmdResult);
      _init = true;
    }

    private static void ProcessResult(CommandResult res)
    {
      // Each error becomes one inner exception: an ErrorRecord's own exception when it has one,
      // otherwise a new exception from the object's text; two records give an AggregateException
      // with two inner exceptions.
      if (res.Errors != null && res.Errors.Count > 0)
      {
        var errors = new List<Exception>();
        foreach (PSObject po in res.Errors)
        {
          var err = po.BaseObject as ErrorRecord;
          if (err != null && err.Exception != null)
            errors.Add(err.Exception);
          else
            errors.Add(new InvalidOperationException((po).ToString()));
        }

        throw new AggregateException(errors);
      }
    }

    private static Command createCommand(string commandText, bool isScript, IEnumerable<CommandParameter> parameters)
    {
      Command cmd = new Command(commandText, isScript);
      if (parameters != null)
        foreach (var par in parameters)
          cmd.Parameters.Add(par);
      return cmd;
    }

    private CommandResult executeCommand(string commandText, bool isScript, IEnumerable<CommandParameter> parameters)
    {
      Command cmd = createCommand(commandText, isScript, parameters);
      Pipeline pipeline = _runspace.CreatePipeline();
      pipeline.Commands.Add(cmd);
      // Out-String turns the output into strings; Out-GridView sends it to a grid window.
      switch (_mode)
      {
        case PSCommanderResultMode.Grid:
          pipeline.Commands.Add("Out-GridView");
          break;
        case PSCommanderResultMode.Text:
          pipeline.Commands.Add("Out-String");
          break;
      }
      // The lock covers invocation and the draining of the error stream, so both happen as one
      // step per pipeline.
      lock (sync_obj)
      {
        var results = pipeline.Invoke();
        var errors = new Collection<PSObject>();
        // Reads the error stream to its end, skipping null items; wrapping each item as PSObject
        // lets ProcessResult look at its BaseObject for an ErrorRecord.
        while (!pipeline.Error.EndOfPipeline)
        {
          var item = pipeline.Error.Read();
          if (item != null)
            errors.Add(new PSObject(item));
        }
        return new CommandResult(results, errors);
      }
    }

    /// <summary>
    /// Closes before disposing and nulls both fields, so a second call does nothing.
    /// </summary>
    public void Dispose()
    {
      if (_runspace != null)
      {
        _runspace.Close();
        _runspace.Dispose();
        _runspace = null;
      }
      if (m_PowerShellProcessInstance != null)
      {
        m_PowerShellProcessInstance.Dispose();
        m_PowerShellProcessInstance = null;
      }
    }
  }
}
