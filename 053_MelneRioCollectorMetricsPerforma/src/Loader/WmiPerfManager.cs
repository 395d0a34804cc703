/*
 * Runs one WMI query for a performance class and turns each returned row into a PropData named
 * after the row's Name property, holding the requested properties as unsigned 64-bit values. Rows
 * are limited to "_Total" when only totals are wanted, and per-process processor percentages are
 * scaled by the CPU count the caller passes.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.DM.Requester;
using Cyleno.DM.Requester.Interaction;
using Cyleno.DM.Requester.Message;
using MelneRio.Collector.Foundation;
using MelneRio.Collector.Foundation.Connector;
using MelneRio.Metrics.Performance;
// Interaction and Message both declare a Message: the requester message is meant.
using Message = Cyleno.DM.Requester.Message.Message;

namespace MelneRio.Collector.Metrics.Performance.Loader
{
    class WmiPerfManager
    {
        /// <summary>
        /// Appends to i_Values rather than replacing it; with no properties, no query is sent.
        /// </summary>
        public async Task GetFormattedPerfData(string[] i_Properties, ITarget i_Invoker, string i_Class,
                                                         bool i_TotalOnly, List<PropData> i_Values,
                                                         int i_CpuCount, CancellationToken cancel, TimeSpan cancelTimeout)
        {
            if (i_Properties.Length == 0)
                return;

            var msg = Message.Factory
                    .Class(i_Class)
                    .Select()
                    .Where(i_TotalOnly ? "Name = '_Total'" : "")
                    .Create();

            try
            {
                var t = await i_Invoker.Post(msg, cancel);
                await foreach (var e in t.Enumerate(cancel)
                                         .WithCancellationTimeout(cancelTimeout, cancel))
                {
                    // Each row is added before its properties are read, so a row whose conversion
                    // throws stays in the list partly filled.
                    PropData data = new PropData(e[(INode.Token)"Name"].Get<string>());
                    i_Values.Add(data);

                    foreach (string prop in i_Properties)
                    {
                        INode node;
                        try
                        {
                            // A property the row lacks is skipped and gets no key in the PropData.
                            node = e[(INode.Token)prop];
                        }
                        catch
                        {
                            continue;
                        }

                        // UInt64 values are taken as is and UInt32 values widened; other types go
                        // through their text, so text that is not an unsigned integer makes
                        // UInt64.Parse throw and ends the query.
                        Type t2 = node.Get().GetType();
                        UInt64 value;
                        if (t2 == typeof(UInt64))
                        {
                            value = node.Get<UInt64>();
                        }
                        else if (t2 == typeof(UInt32))
                        {
                            value = node.Get<UInt32>();
                        }
                        else
                        {
                            value = UInt64.Parse(node.Get().ToString());
                        }

                        if (i_Class == "Win32_PerfFormattedData_PerfProc_Process")
                        {
                            // via perf proc process
                            if (prop == "PercentPrivilegedTime" || prop == "PercentProcessorTime" || prop == "PercentUserTime")
                            {
                                // Integer division by the CPU count: with 4 CPUs, 250 becomes 62.
                                // getCpuCount never yields less than 1.
                                value /= (UInt64)i_CpuCount;
                            }
                        }

                        data[prop] = value;
                    }
                }


            }
            catch (ManagementException)
            {
                throw;
            }
        }
    }
}
