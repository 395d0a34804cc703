/*
 * Hosts remoting objects on a named IPC channel, through one process-wide server instance, and
 * lets clients reach them. ServerInstance creates or reuses that instance, and its constructor
 * builds and registers the channel. AddType then publishes a type under a service name. Other
 * processes call GetObject with the same port and service names to get a proxy. Open and Close
 * check m_State so that neither one registers or unregisters the channel twice.
 */
using System;
using System.Collections;
using System.Collections.Generic; 

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters.Binary;
//https://msdn.microsoft.com/en-us/library/ms973857.aspx

namespace ReportWriters {
  public class IpcRemoting
  {
    private IpcChannel  m_IpcChannel;
    private string      m_ChannelPortName;
    private List<MarshalByRefObject> m_Objs = new List<MarshalByRefObject>();
    private State       m_State = State.Closed;

    private IpcRemoting( string channelPortName )
    {
      m_ChannelPortName = channelPortName;

      BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
      // The Low filter level limits which types the binary formatter will deserialize from
      // incoming calls.
      serverProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Low;

      IDictionary clientProperties = new Hashtable();

      clientProperties["portName"] = m_ChannelPortName;

      m_IpcChannel = new IpcChannel( clientProperties, null, serverProvider );
      Open();
    }

    public void Open()
    {
      if ( m_State == State.Closed)
      {
        ChannelServices.RegisterChannel( m_IpcChannel, false );
        m_State = State.Opened;
      }
    }

    public void Close()
    {
      if ( m_State == State.Opened)
      {
        if ( m_IpcChannel != null )
        {
          ChannelServices.UnregisterChannel( m_IpcChannel );
        }

        m_State = State.Closed;
      }
    }

    public void AddType<T1>( string service)
      {
        // Singleton mode: every client of this service shares one server-side object, created on
        // its first call.
        RemotingConfiguration.RegisterWellKnownServiceType(
            typeof( T1), service, WellKnownObjectMode.Singleton);
      }   

    public string    ChannelPortName 
    { 
      get { return m_ChannelPortName; }
    }

    public State        State 
    { 
      get { return m_State; }
    }

    // singelton
    static volatile object m_SyncLock = new object();
    static IpcRemoting m_Instance;

    public static IpcRemoting ServerInstance( string channelPortName )
    {
      lock( m_SyncLock )
      {
        if ( m_Instance != null )
        {
          // Names are compared case-insensitively, so "Report" and "report" reuse the same
          // instance and reopen it if it was closed.
          if ( string.Compare( m_Instance.ChannelPortName, channelPortName, ignoreCase:true ) == 0 )
          {
            if ( m_Instance.State == State.Closed )
            {
              m_Instance.Open();
            }
            return m_Instance;
          }

          // A different name replaces the instance, and the old channel is unregistered before the
          // new one registers.
          m_Instance.Close();
        }

        m_Instance = new IpcRemoting( channelPortName );

        return m_Instance;
      }
    }

    public static T2 GetObject<T2>( string channelPortName, string service )
    {
      return (T2) Activator.GetObject( typeof(T2),
                            "ipc://" + channelPortName + "/" + service );
    }
  }

}
