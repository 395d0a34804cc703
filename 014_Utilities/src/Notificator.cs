/*
 * Carries progress and status messages from a running task to listeners; deriving from
 * MarshalByRefObject lets instances be called across AppDomains. Each instance keeps one mutable
 * main message. The Fire... methods overwrite its type, texts and progress, then raise the static
 * MsgEvent, whose handler returns a TasksStatesCommands value. Pending, running and feedback
 * notifications throw CancelException when that value is not Run; success, error and warning
 * ignore it. The events are static, so every instance in an AppDomain shares the same subscribers.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Utilities
{
    /// <summary>
    /// This class is used to comunicate messages trouh AppDomains.
    /// </summary>
    [Serializable()]
	public class Notificator : MarshalByRefObject
	{
		/// <summary>
		/// Message holder. Its text fields start as empty strings, its type as PENDING (the first
		/// enum value) and its progress at 0, and XML serialization comes from the inherited base
		/// class.
		/// </summary>
		[Serializable()]
		public class Message : XmlStringSerializable<Notificator.Message>
		{
            public Message(String sID)
            {
                m_ID = sID;
            }

            public Message()
            {
            }

			[XmlElement]
			public MessageType Type
			{ 
				get 
				{ 
					return m_Type; 
				} 
				set 
				{ 
					m_Type = value; 
				}
			}

            [XmlElement]
            public String ID
            {
                get
                {
                    return m_ID;
                }
                set
                {
                    m_ID = value;
                }
            }

            [XmlElement]
            public String DetailedMessage
			{ 
				get 
				{ 
					return m_DetailedMessage; 
				}

                set
				{ 
					m_DetailedMessage = value; 
				}
			}
		
			[XmlElement]
			public String MsgString
			{
				get 
				{ 
					return m_MsgString; 
				}

				set 
				{ 
					m_MsgString = value; 
				}
			}
		
			[XmlElement]
			public int Progress
			{ 
				get 
				{ 
					return m_iProgress; 
				}
                
				set 
				{ 
					m_iProgress = value; 
				}
			}

            private MessageType m_Type;
            private int m_iProgress;
            private String m_ID = String.Empty;
            private String m_MsgString = String.Empty;
            private String m_DetailedMessage = String.Empty;
		}
		
		/// <summary>
		/// Notificator progress methods.
		/// </summary>
		public enum MessageType
		{
			/// <summary>
			/// PENDING is the default value (0), so a new message starts in this state.
			/// </summary>
			PENDING,
			RUNNING,
			SUCCESS,
			WARNING,
            ERROR,
            FEEDBACK
		}

		/// <summary>
		/// delegate declaration
        /// Fires when new message created
		/// </summary>
        public delegate void MsgEventHandler(Notificator.Message msg, out TasksStatesCommands tasksStateCommand);
        
        /// <summary>
        /// Fires when tools finished its work
        /// </summary>
        public delegate void ResultEventHandler(String id, Notificator.MessageType msgType);

        public delegate string CustomStringEventHandler();

		/// <summary>
		/// Returns null when nothing is subscribed; otherwise it returns the value from the last
		/// subscribed handler.
		/// </summary>
		public string FireRetrieveCustomString()
        {
            string res = null;
            if (CustomStringEvent != null)
                res = CustomStringEvent();
            return res;
        }        

        public void FireCustomEvent(Object sender, EventArgs e)
        {
            if (CustomEvent != null)
                CustomEvent(sender, e);
        }

        /// <summary>
        /// Reports the main message's current ID and type; it does nothing when nothing is
        /// subscribed.
        /// </summary>
        public void FireResultEvent()
        {
            if (ResultEvent != null)
                ResultEvent(m_MainMessage.ID, m_MainMessage.Type);
        }

        public static void FireMsgEvent(Notificator.Message msg, out TasksStatesCommands tasksStateCommand)
        {
            // Defaults to Run, so callers continue when nobody is listening.
            tasksStateCommand = TasksStatesCommands.Run;
            if (MsgEvent != null)
            {
                MsgEvent(msg, out tasksStateCommand);
            }
        }

        public static void FireMsgEvent(Notificator.Message msg)
        {
            if (MsgEvent != null)
            {
                TasksStatesCommands tasksStateCommand;
                MsgEvent(msg, out tasksStateCommand);
                // Any command other than Run stops the caller by throwing CancelException; with no
                // subscribers nothing is thrown.
                if (tasksStateCommand != TasksStatesCommands.Run)
                {
                    throw new CancelException();
                }
            }
        }

        /// <summary>
        /// The handler's command is discarded, so final notifications never raise CancelException.
        /// </summary>
        public static void FireMsgEventIgnorCancel(Notificator.Message msg)
        {
            if (MsgEvent != null)
            {
                TasksStatesCommands tasksStateCommand;
                MsgEvent(msg, out tasksStateCommand);                
            }
        }
	
        public int CurrentProgress
        {
            get
            {
                return m_MainMessage.Progress;
            }
        }

        public String GetMainMessageCode()
        {
            String resultString = null;
            // Serializes the main message to XML, turns the text into UTF-16 bytes and then into
            // Base64. InitMainMessageByCode reverses these steps, so both sides must use
            // Encoding.Unicode.
            resultString = Convert.ToBase64String(Encoding.Unicode.GetBytes(m_MainMessage.Serialize()));
            return resultString;
        }

        public void InitMainMessageByCode(String code)
        {
            byte[] decryptedBytes = Convert.FromBase64String(code);
            String xmlString = Encoding.Unicode.GetString(decryptedBytes);
            // Replaces the main message object as a whole; a malformed Base64 string throws
            // FormatException before anything changes.
            m_MainMessage = XmlStringSerializable<Message>.Deserealize(xmlString);
        }

        /// <summary>
        /// This is the state every Fire method changes before raising MsgEvent. Within one
        /// AppDomain listeners receive this same object each time, so a kept reference shows later
        /// changes.
        /// </summary>
        private Message m_MainMessage = new Message();

        /// <summary>
        /// event recieves by gui and fired by tool
        /// </summary>
        public static event MsgEventHandler MsgEvent;
        /// <summary>
        /// event fired by tool, recieves by manager
        /// </summary>
        public static event ResultEventHandler ResultEvent;
        /// <summary>
        /// event fired by tool, recieves by manager
        /// </summary>
        public static event EventHandler CustomEvent;
        public static event CustomStringEventHandler CustomStringEvent;

        /// <summary>
        /// Sets only the ID; the other fields keep the message defaults.
        /// </summary>
        public Notificator(String sID)
        {
            m_MainMessage.ID = sID;
        }

        public Notificator() {}

        public String ID
        {
            get
            {
                return m_MainMessage.ID;
            }
        }

        public string GetLogString()
        {
            StringBuilder logMessage = new StringBuilder();
            if (m_MainMessage == null)
            {
                logMessage.AppendLine("m_MainMessage == null");
            }
            else
            {
                if (m_MainMessage.MsgString != null)
                {
                    logMessage.AppendLine("m_MainMessage.MsgString: " + m_MainMessage.MsgString);
                }
                else
                {
                    logMessage.AppendLine("m_MainMessage.MsgString == null");
                }

                if (m_MainMessage.DetailedMessage != null)
                {
                    logMessage.AppendLine("m_MainMessage.DetailedMessage: " + m_MainMessage.DetailedMessage);
                }
                else
                {
                    logMessage.AppendLine("m_MainMessage.DetailedMessage == null");
                }

                if (m_MainMessage.ID != null)
                {
                    logMessage.AppendLine("m_MainMessage.ID: " + m_MainMessage.ID);
                }
                else
                {
                    logMessage.AppendLine("m_MainMessage.ID == null");
                }

                logMessage.AppendLine("m_MainMessage.Progress: " + m_MainMessage.Progress.ToString());
                logMessage.AppendLine("m_MainMessage.Type: " + m_MainMessage.Type.ToString());
            }

            return logMessage.ToString();
        }

        #region Fire Messages Methods
        /// <summary>
        /// Uses one text for both the short and the detailed message, and may throw
        /// CancelException.
        /// </summary>
        public void FirePending(string sMessage)
        {
            m_MainMessage.Type = MessageType.PENDING;
            m_MainMessage.MsgString = sMessage;
            m_MainMessage.DetailedMessage = sMessage;            
            FireMsgEvent(m_MainMessage);
        }

        public void FireRunning(string sMsg, string sDetailedMsg, int progress)
        {
            // The message is updated before the event is raised so the handler sees the new
            // progress; a reply other than Run throws CancelException.
            UpdateLastRunningMessage(sMsg, sDetailedMsg, progress);
            FireMsgEvent(m_MainMessage);
        }
        private void UpdateLastRunningMessage(string sMsg, string sDetailedMsg, int progress)
        {
            m_MainMessage.Type = MessageType.RUNNING;
            m_MainMessage.MsgString = sMsg;
            m_MainMessage.DetailedMessage = sDetailedMsg;
            m_MainMessage.Progress = progress;
        }

        /// <summary>
        /// Returns the handler's command as an int instead of throwing, which leaves the caller to
        /// decide how to react.
        /// </summary>
        public void FireRunning(string sMsg, string sDetailedMsg, int progress, out int iTaskStateCommand)
        {
            UpdateLastRunningMessage(sMsg, sDetailedMsg, progress);
            TasksStatesCommands stateCommand;
            FireMsgEvent(m_MainMessage, out stateCommand);
            iTaskStateCommand = (int)stateCommand;
        }

        /// <summary>
        /// Keeps the previous texts and changes only the type and progress; a reply other than Run
        /// throws CancelException.
        /// </summary>
        public void FireRunning(int progress)
        {
            m_MainMessage.Type = MessageType.RUNNING;
            m_MainMessage.Progress = progress;
            FireMsgEvent(m_MainMessage);
        }

        public void FireFeedback(string msgOptions, string msgDetails)
        {
            m_MainMessage.Type = MessageType.FEEDBACK;
            m_MainMessage.MsgString = msgOptions;
            m_MainMessage.DetailedMessage = msgDetails;
            FireMsgEvent(m_MainMessage);
        }

        public void FireRunning(int progress, out int iTasksStateCommand)
        {
            // The texts are kept; the type is set to RUNNING and progress is updated.
            m_MainMessage.Type = MessageType.RUNNING;
            // Unlike FireRunning(int), this overload returns the command as an int instead of
            // throwing.
            m_MainMessage.Progress = progress;
            TasksStatesCommands stateCommand;
            FireMsgEvent(m_MainMessage, out stateCommand);
            iTasksStateCommand = (int)stateCommand;
        }

        public void FireSuccess()
        {
            m_MainMessage.Type = MessageType.SUCCESS;
            // Sets both texts to a fixed string and leaves progress unchanged.
            m_MainMessage.MsgString = "Done.";
            m_MainMessage.DetailedMessage = "Done.";
            FireMsgEventIgnorCancel(m_MainMessage);
        }

        public void FireError(string msg)
        {
            m_MainMessage.Type = MessageType.ERROR;
            m_MainMessage.MsgString = msg;
            m_MainMessage.DetailedMessage = msg;
            FireMsgEventIgnorCancel(m_MainMessage);
        }

        public static void FireError(String msgID, String msg)
        {
            // Builds a separate message with progress 0 and raises it without touching any
            // instance's main message.
            FireMsgEventIgnorCancel(new Message(msgID) { MsgString = msg, DetailedMessage = msg, Progress = 0, Type = MessageType.ERROR });
        }

        public void FireWarning(string msg)
        {
            m_MainMessage.Type = MessageType.WARNING;
            m_MainMessage.MsgString = msg;
            m_MainMessage.DetailedMessage = msg;
            FireMsgEventIgnorCancel(m_MainMessage);
        }
        /// <summary>
        /// Gives the type last set on the main message, or PENDING if none has been set.
        /// </summary>
        public MessageType LastMessageType { get { return m_MainMessage.Type; } }
        #endregion
    }
}
