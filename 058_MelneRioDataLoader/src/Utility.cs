/*
 * Static helpers: split a "host:port" string, build a lowercase full DNS name, read a machine's
 * domain through WMI, name the current thread, and wait for threads within one shared time budget.
 */
using System;
using System.Collections.Generic;
using System.Management;
using MelneRio.DataLoader.WMI;
using System.Threading;
using System.Net.Sockets;
using System.Diagnostics;

namespace MelneRio.DataLoader
{
    public class Utility
    {
        public static string GetHostName(string i_FullName, ref int o_Port)
        {
            return getHostNameImpl(i_FullName, ref o_Port);
        }

        public static string GetHostName(string i_FullName)
        {
            int port = 0;
            return getHostNameImpl(i_FullName, ref port);
        }

        /// <summary>
        /// Errors from setting the name, such as a name already set, are ignored.
        /// </summary>
        public static void SetThreadName(string i_Name)
        {
            try
            {
                Thread.CurrentThread.Name = i_Name;
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Examples: "srv:8080" gives "srv" and 8080; "[::1]:443" gives "[::1]" and 443; "fe80::1"
        /// keeps the whole string with port 0.
        /// </summary>
        private static string getHostNameImpl(string i_FullName, ref int o_Port)
        {
            string hostName = i_FullName;
            o_Port = 0;

            int lastIndexOfColon = i_FullName.LastIndexOf(':');
            int firstIndexOfColon = i_FullName.IndexOf(':');

            // Several colons with no ']' just before the last one mean a bare IPv6 address with no
            // port, so no split is made.
            if (lastIndexOfColon != firstIndexOfColon && ']' != i_FullName[lastIndexOfColon - 1])
                lastIndexOfColon = -1;

            if (lastIndexOfColon != -1)
            {
                hostName = i_FullName.Substring(0, lastIndexOfColon);
                // A non-numeric port makes int.Parse throw a FormatException.
                o_Port = int.Parse(i_FullName.Substring(lastIndexOfColon + 1));
            }

            return hostName;
        }

        public static string GetHostFullDnsName(string i_DomainName, string i_HostName)
        {
            if (!string.IsNullOrEmpty(i_DomainName))
                return i_HostName.ToLower() + "." + i_DomainName.ToLower();
            return i_HostName.ToLower();
        }

        /// <summary>
        /// Any failure, including a missing object or property, yields an empty string.
        /// </summary>
        public static string GetDomainName(WMIInvoker i_Invoker, string i_ServerName)
        {
            string domain = string.Empty;
            try
            {
                ManagementObject obj = i_Invoker.InvokeFirst("SELECT Domain FROM Win32_ComputerSystem");
                if (obj != null && obj["Domain"] != null)
                    domain = obj["Domain"].ToString();
            }
            catch
            { 
            }
            return domain;
        }

        /// <summary>
        /// The timeout is in seconds, and -1 waits with no limit. Otherwise the budget is shared:
        /// with 10, a first thread taking 3 seconds leaves 7 for the next, never below 0. A thread
        /// still alive after its wait throws a TimeoutException.
        /// </summary>
        public static int[] WaitForThreads(List<Thread> i_Threads, int i_Timeout)
        {
            List<int> timedOutThreads = new List<int>();
            if (-1 == i_Timeout)
            {
                foreach (var thr in i_Threads)
                    thr.Join();
            }
            else
            {
                Stopwatch watch = new Stopwatch();
                for (int i = 0; i < i_Threads.Count; i++)
                {
                    Thread thr = i_Threads[i];
                    watch.Start();
                    thr.Join(i_Timeout * 1000);
                    if (thr.IsAlive)
                        throw new TimeoutException("Thread.Join timed out");
                    watch.Stop();
                    i_Timeout -= (int)watch.Elapsed.TotalSeconds;
                    if (i_Timeout < 0)
                        i_Timeout = 0;
                    watch.Reset();
                }
            }
            return timedOutThreads.ToArray();
        }
    }
}
