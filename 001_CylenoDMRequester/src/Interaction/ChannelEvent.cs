/*
 * Payloads for Channel.Events: Connected carries connect time and attempt count, Connecting the
 * exception that triggered reconnection, ConnectingFailed a wrapped connect exception,
 * Disconnected nothing.
 */
using System;

namespace Cyleno.DM.Requester.Interaction;

public abstract class ChannelEvent
   {    protected ChannelEvent()
         { }

      public class Connected: ChannelEvent
         {     public Connected( TimeSpan duration, int attempts )
                {  Duration = duration;
                   Attempts = attempts;
               }

               public TimeSpan Duration
                {  get;

                }

               /// <summary>
               /// Includes the successful try, e.g. two failures then success gives 3.
               /// </summary>
               public int Attempts
                {  get;

                }
         }

      public class Connecting: ChannelEvent
         {  public Connecting( Exception exception )
               { Exception = exception; }

            public Exception Exception
               {  get;
                  
               }
         }

      public class ConnectingFailed: ChannelEvent
         {  public ConnectingFailed( Exception exception )
               { Exception = exception; }

            public Exception Exception
               {  get;
                  
               }
         }

      public class Disconnected: ChannelEvent
         {
         }
   }
