/*
 * Carries task progress from a running job to whoever listens, either in the same process or
 * across processes through remoting. A Notificator instance keeps one current Message. Each Fire
 * method rewrites that message's type, text or progress, then raises the static MsgEvent, and the
 * handler answers with a TasksStatesCommands value. Pending, feedback and plain running calls
 * treat any answer other than Run as a cancel and throw CancelException. The FireRunning overloads
 * with an out parameter return the answer as an int instead, and success, warning and error ignore
 * it. Because the class derives from MarshalByRefObject, calls made through a proxy run in the
 * hosting process, where the static events are subscribed. GetMainMessageCode and
 * InitMainMessageByCode pass a message as a Base64 string.
 */
using System;
using System.Text;
using System.Xml.Serialization;


namespace ReportWriters
{
  [Serializable]
  public class Notificator: MarshalByRefObject
  {
    public enum MessageType
    {
      PENDING,
      RUNNING,
      SUCCESS,
      WARNING,
      ERROR,
      FEEDBACK,
      // The message that hands a setting back to the report viewer (115); its stored number is unknown,
      // so it takes the next free one.
      CustomAttributes = 6
    }


    //Notificator : MarshalByRef ( cross app domain communicatoion. )
    //Sender (Server) - перешли - Notificator - перешли - Listener [ Executor ]

    public delegate void MsgEventHandler( Message msg, out TasksStatesCommands tasksStateCommand);
    public delegate void ResultEventHandler(string id, MessageType msgType);
    public delegate string CustomStringEventHandler();

    /// <summary>
    /// These events are static, so one subscriber receives messages from every Notificator in the
    /// app domain, and the message ID tells the senders apart.
    /// </summary>
    public static   event MsgEventHandler     MsgEvent;
    public static   event ResultEventHandler  ResultEvent;
    public static   event EventHandler        CustomEvent;
    public static   event CustomStringEventHandler CustomStringEvent;

    /// <summary>
    /// Returns null when nobody handles CustomStringEvent. With several handlers, the result is the
    /// last handler's return value.
    /// </summary>
    public string FireRetrieveCustomString()
    {
      string strResult = null;

      if ( CustomStringEvent != null )
        strResult = CustomStringEvent();

      return strResult;
    }

    public void FireCustomEvent(object sender, EventArgs e)
    {
      if ( CustomEvent != null )
      {
        CustomEvent( sender, e);
      }
    }

    public void FireResultEvent()
    { 
      if ( ResultEvent != null )
      {
        // Reports the ID and type of the current message, so the result reflects whichever Fire
        // call ran last.
        ResultEvent( m_MainMessage.ID, m_MainMessage.Type);
      }
    }

    public static void FireMsgEvent(Message msg, out TasksStatesCommands tasksStateCommand)
    {
      // Defaults to Run so that, with no subscriber, the task keeps going.
      tasksStateCommand = TasksStatesCommands.Run;

      if ( MsgEvent != null)
      {
        TasksStatesCommands tstate;
        MsgEvent( msg, out tstate);

        tasksStateCommand = tstate;
      }
    }

    public static void FireMsgEvent(  Message msg )
    {
      if ( MsgEvent != null )
      {
        TasksStatesCommands tasksStateCommand;
        MsgEvent( msg, out tasksStateCommand);

        // Any command other than Run becomes a CancelException, thrown back out through the Fire
        // method that called this one.
        if ( tasksStateCommand != TasksStatesCommands.Run )
        {
          throw new CancelException();
        }
      }
    }

    /// <summary>
    /// Used for final states, where a cancel request has nothing left to stop, so the handler's
    /// answer is dropped.
    /// </summary>
    public static void FireMsgEventIgnorCancel(  Message msg )
    {
      if ( MsgEvent != null )
      {
        TasksStatesCommands tasksStateCommand;
        MsgEvent( msg, out tasksStateCommand);
      }
    }

    #region State Machine

    /// <summary>
    /// Serialized to XML text through XmlStringSerializable. The public setters and the
    /// parameterless constructor let XmlSerializer rebuild it.
    /// </summary>
    [Serializable]
    public class Message: XmlStringSerializable<Message>
    {
      /// <summary>
      /// A new message starts as PENDING, with progress 0 and empty strings.
      /// </summary>
      private MessageType m_Type = MessageType.PENDING;
      private int m_iProgress = 0;

      public Message( string sID)
      {
        m_ID = sID;
      }

      public Message()
      {
      }

      [System.Xml.Serialization.XmlElementAttribute()]
        public MessageType Type
      { 
        get { return m_Type; }
        set { m_Type = value; }
      }

      private string m_ID = String.Empty;
      [System.Xml.Serialization.XmlElementAttribute()]
        public string ID
      { 
        get { return m_ID; }
        set { m_ID = value; }
      }
      string m_DetailedMessage = String.Empty;
      [System.Xml.Serialization.XmlElementAttribute()]
        public string DetailedMessage
      { 
        get { return m_DetailedMessage; }
        set { m_DetailedMessage = value; }
      }
      string m_MsgString = String.Empty;
      [System.Xml.Serialization.XmlElementAttribute()]
        public string MsgString
      { 
        get { return m_MsgString; }
        set { m_MsgString = value; }
      }
      [System.Xml.Serialization.XmlElementAttribute()]
      public int Progress
      {
        get { return m_iProgress; }
        set { m_iProgress = value; }
      }
    };


    private Message m_MainMessage = new Message();

    public Notificator( string sID )
    {
      m_MainMessage.ID = sID;
    }


    public Notificator()
    {
    }

    public string ID
    { 
      get { return m_MainMessage.ID; }
    }

    public int CurrentProgress
    { 
      get { return m_MainMessage.Progress; }
    }

    /// <summary>
    /// Builds a multi-line dump of the current message for logs, writing an "== null" line for any
    /// null field instead of failing.
    /// </summary>
    public string GetLogString()
    {
      var sb = new StringBuilder();
      if(m_MainMessage == null){
        sb.AppendLine("m_MainMessage == null");
      }
      else{
        if(m_MainMessage.MsgString != null){
          sb.AppendLine("m_MainMessage.MsgString: " + m_MainMessage.MsgString);
        }
        else{
          sb.AppendLine("m_MainMessage.MsgString == null");
        }
        if(m_MainMessage.DetailedMessage != null){
          sb.AppendLine("m_MainMessage.DetailedMessage: " + m_MainMessage.DetailedMessage);
        }
        else{
          sb.AppendLine("m_MainMessage.DetailedMessage == null");
        }
        if(m_MainMessage.ID != null){
          sb.AppendLine("m_MainMessage.ID: " + m_MainMessage.ID);
        }
        else{
          sb.AppendLine("m_MainMessage.ID == null");
        }
        sb.AppendLine("m_MainMessage.Progress: " + m_MainMessage.Progress.ToString());
        sb.AppendLine("m_MainMessage.Type: " + m_MainMessage.Type.ToString());
      }
      return sb.ToString();
    }

    public string GetMainMessageCode()
    {
      // Converts the message to XML, then to UTF-16 bytes, then to Base64, so the result is plain
      // text that InitMainMessageByCode reverses step by step.
      return Convert.ToBase64String( System.Text.Encoding.Unicode.GetBytes( m_MainMessage.Serialize()));
    }

    public void InitMainMessageByCode( string code)
    {
      var bytes = Convert.FromBase64String( code);

      string strMsg = System.Text.Encoding.Unicode.GetString( bytes );
      // Replaces the current message outright, so later Fire calls modify the decoded copy.
      m_MainMessage = XmlStringSerializable<Message>.Deserealize( strMsg);
    }

    // <PENDING> Methods

    public void FirePending(string sMessage)
    {
      m_MainMessage.Type = MessageType.PENDING;
      m_MainMessage.MsgString = sMessage;
      m_MainMessage.DetailedMessage = sMessage;

      FireMsgEvent( m_MainMessage );
    }

    public void FireRunning(string sMsg, string sDetailedMsg, int progress)
    {
      UpdateLastRunningMessage( sMsg, sDetailedMsg, progress );
      FireMsgEvent( m_MainMessage );
    }

    public void FireRunning(string sMsg, string sDetailedMsg)
    {
      // Keeps the previous progress, so a text-only update does not reset it to 0.
      FireRunning(sMsg, sDetailedMsg, m_MainMessage.Progress);
    }

    void UpdateLastRunningMessage(string sMsg, string sDetailedMsg, int progress)
    {
      m_MainMessage.Type = MessageType.RUNNING;
      m_MainMessage.MsgString = sMsg;
      m_MainMessage.DetailedMessage = sDetailedMsg;
      m_MainMessage.Progress = progress;
    }

    public void FireRunning(string sMsg, string sDetailedMsg, int progress, 
      out int iTaskStateCommand)
    {
      UpdateLastRunningMessage
        (
        sMsg, 
        sDetailedMsg, 
        progress);

      TasksStatesCommands tasksStateCommand;
      FireMsgEvent( m_MainMessage, out tasksStateCommand);
      // Hands the handler's command back as an int, so the caller receives the decision instead of
      // an exception.
      iTaskStateCommand = (int) tasksStateCommand;
    }

    public void FireRunning( int progress)
    {
      // Changes only the type and progress, so the last MsgString and DetailedMessage are sent
      // again.
      m_MainMessage.Type = MessageType.RUNNING;
      m_MainMessage.Progress = progress;

      FireMsgEvent( m_MainMessage );
    }

    public void FireFeedback(string msgOptions, string msgDetails)
    {
      m_MainMessage.Type               = MessageType.FEEDBACK;
      m_MainMessage.MsgString          = msgOptions;
      m_MainMessage.DetailedMessage    = msgDetails;

      FireMsgEvent( m_MainMessage );
    }

    public void FireRunning(  int progress, 
      out int iTasksStateCommand )
    {
      m_MainMessage.Type = MessageType.RUNNING;
      m_MainMessage.Progress = progress;

      TasksStatesCommands TasksStatesCommands;
      FireMsgEvent( m_MainMessage, out TasksStatesCommands);
      iTasksStateCommand = (int) TasksStatesCommands;
    }

    public void FireSuccess()
    {
      m_MainMessage.Type                = MessageType.SUCCESS;
      m_MainMessage.MsgString           = "Done.";
      m_MainMessage.DetailedMessage     = "Done.";

      FireMsgEventIgnorCancel( m_MainMessage );
    }

    public void FireError(string msg)
    {
      m_MainMessage.Type                = MessageType.ERROR;
      m_MainMessage.MsgString           = msg;
      m_MainMessage.DetailedMessage     = msg;

      FireMsgEventIgnorCancel( m_MainMessage );
    }

    public static void FireError(string msgID, string msg)
    {
      // Builds a separate message with the given ID, so an error can be reported without a
      // Notificator instance and without touching any instance's current message.
      Message ms = new Message(msgID);
      ms.MsgString = msg;
      ms.DetailedMessage = msg;
      ms.Progress = 0;
      ms.Type = MessageType.ERROR;
      FireMsgEventIgnorCancel(ms);
    }

    public void FireWarning(string msg)
    {
      m_MainMessage.Type                = MessageType.WARNING;
      m_MainMessage.MsgString           = msg;
      m_MainMessage.DetailedMessage     = msg;

      FireMsgEventIgnorCancel( m_MainMessage );
    }

    public MessageType LastMessageType
    { 
      get { return m_MainMessage.Type; }
    }
    #endregion
  }
}
