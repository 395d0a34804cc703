/*
 * Loads performance-counter rows from the monitor.PerfCounterInfo table into a
 * CounterDependenciesBuilder, builds a string-keyed dependency dictionary from them, and then adds
 * a fixed list of counter pairs to that dictionary. All of this happens once, in the constructor.
 * Creating an instance therefore opens a SQL connection, and any database failure surfaces as a
 * constructor exception. After construction the builder and the dictionary it produced are held
 * together. The four query methods answer lookups by handing the stored dictionary back to the
 * builder along with the requested counter string id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;

namespace MelneRio.SettingsTool.Controls
{
    /// <summary>
    /// Pairs one builder with the dictionary it produced. The dictionary is only built, extended or
    /// queried through builder methods, so both fields have to stay together.
    /// </summary>
    class Counters
    {
        /// <summary>
        /// Starts empty but is replaced in the constructor by the result of BuildDependencies. Any
        /// pair passed to TryAddDependency before that assignment would land in this discarded
        /// empty instance, not in the one used for lookups.
        /// </summary>
        private SortedDictionary<string, CounterDependenciesBuilder.Dependencies> m_Dependencies = new SortedDictionary<string, CounterDependenciesBuilder.Dependencies>();
        /// <summary>
        /// The same instance receives every database row, produces the dictionary, receives the
        /// hardcoded pairs and serves every later query call.
        /// </summary>
        private CounterDependenciesBuilder m_CounterDependensiesBuilder = new CounterDependenciesBuilder();

        /// <summary>
        /// The order is fixed: read every row, build once, then add the hardcoded pairs.
        /// TryAddDependency needs the built dictionary as its target, so it cannot run before
        /// BuildDependencies.
        /// </summary>
        public Counters()
        {
            // The connection string comes from CommonSettings. The nested using blocks dispose the
            // reader and command before the connection, so the connection is closed before any
            // building starts.
            using (SqlConnection connection = new SqlConnection(CommonSettings.SqlConnectionString))
            {
                connection.Open();
                // The query selects all columns, but only id, string_id, visible and source are
                // read below.
                using (SqlCommand command = new SqlCommand("select * from monitor.PerfCounterInfo", connection))
                    using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        // NULL handling differs per column. A NULL id makes Convert.ToInt32 throw
                        // InvalidCastException, which aborts the constructor. A NULL string_id or
                        // source becomes an empty string through DBNull.ToString(). A NULL visible
                        // counts as false, so only a stored true value marks a counter visible;
                        // for example NULL gives false and 1 gives true.
                        m_CounterDependensiesBuilder.TryAddCounter(Convert.ToInt32(reader["id"]), reader["string_id"].ToString(), !Convert.IsDBNull(reader["visible"]) && Convert.ToBoolean(reader["visible"]), reader["source"].ToString());
                    }
            }

            // The returned dictionary becomes the single target for every pair below and for all
            // later lookups.
            m_Dependencies = m_CounterDependensiesBuilder.BuildDependencies();

            // Each call passes the dictionary plus two string ids: a vsan host counter first, then
            // the host datastore counter for the same metric. The metric names are not always
            // identical; numberRead pairs with numberReadAveraged.
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.vsan.numberRead.average", "vw.host.datastore.numberReadAveraged.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.vsan.numberWrite.average", "vw.host.datastore.numberWriteAveraged.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.vsan.totalReadLatency.average", "vw.host.datastore.totalReadLatency.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.vsan.totalWriteLatency.average", "vw.host.datastore.totalWriteLatency.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.vsan.read.average", "vw.host.datastore.read.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.vsan.write.average", "vw.host.datastore.write.average");

            // Same pattern at vm level: each vm vsan counter is paired with the vm datastore
            // counter for the matching metric.
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.vsan.numberRead.average", "vw.vm.datastore.numberReadAveraged.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.vsan.numberWrite.average", "vw.vm.datastore.numberWriteAveraged.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.vsan.totalReadLatency.average", "vw.vm.datastore.totalReadLatency.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.vsan.totalWriteLatency.average", "vw.vm.datastore.totalWriteLatency.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.vsan.read.average", "vw.vm.datastore.read.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.vsan.write.average", "vw.vm.datastore.write.average");

            // The vsandisk host counters are paired with exactly the same datastore targets as the
            // vsan host counters above. Each of those targets therefore appears as the second
            // argument twice.
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.vsandisk.numberRead.average", "vw.host.datastore.numberReadAveraged.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.vsandisk.numberWrite.average", "vw.host.datastore.numberWriteAveraged.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.vsandisk.totalReadLatency.average", "vw.host.datastore.totalReadLatency.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.vsandisk.totalWriteLatency.average", "vw.host.datastore.totalWriteLatency.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.vsandisk.read.average", "vw.host.datastore.read.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.vsandisk.write.average", "vw.host.datastore.write.average");

            // The vm-level counterpart of the vsandisk block; its targets repeat those of the vm
            // vsan block.
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.vsandisk.numberRead.average", "vw.vm.datastore.numberReadAveraged.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.vsandisk.numberWrite.average", "vw.vm.datastore.numberWriteAveraged.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.vsandisk.totalReadLatency.average", "vw.vm.datastore.totalReadLatency.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.vsandisk.totalWriteLatency.average", "vw.vm.datastore.totalWriteLatency.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.vsandisk.read.average", "vw.vm.datastore.read.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.vsandisk.write.average", "vw.vm.datastore.write.average");

            // These first arguments carry no prefix, and each pairs with the same name under the
            // hvshare prefix.
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "virtualStorageDevice.errorCount.average", "hvshare.virtualStorageDevice.errorCount.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "virtualStorageDevice.flushCount.average", "hvshare.virtualStorageDevice.flushCount.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "virtualStorageDevice.readBytesPerSec.average", "hvshare.virtualStorageDevice.readBytesPerSec.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "virtualStorageDevice.writeBytesPerSec.average", "hvshare.virtualStorageDevice.writeBytesPerSec.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "virtualStorageDevice.readIops.average", "hvshare.virtualStorageDevice.readIops.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "virtualStorageDevice.writeIops.average", "hvshare.virtualStorageDevice.writeIops.average");

            // Host datastore counters, which were second arguments in the blocks above, appear
            // here as first arguments paired with ds disk counters, so the pairs chain. For
            // example, vw.host.vsan.read.average pairs with vw.host.datastore.read.average, which
            // in turn pairs with vw.ds.disk.read.average. Names are not always aligned:
            // commandsAborted pairs with commandAborts.
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.datastore.commands.average", "vw.ds.disk.commands.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.datastore.numberReadAveraged.average", "vw.ds.disk.numberRead.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.datastore.numberWriteAveraged.average", "vw.ds.disk.numberWrite.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.datastore.read.average", "vw.ds.disk.read.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.datastore.write.average", "vw.ds.disk.write.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.datastore.totalReadLatency.average", "vw.ds.disk.totalReadLatency.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.datastore.totalWriteLatency.average", "vw.ds.disk.totalWriteLatency.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.datastore.commandsAborted.summation", "vw.ds.disk.commandAborts.summation");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.datastore.busResets.summation", "vw.ds.disk.busResets.summation");
            // The vm and host disk counters pair with their datastore counterparts. The host
            // busResets and commandsAborted datastore targets are also first arguments in the ds
            // disk pairs just above, which extends those chains.
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.disk.busResets.summation", "vw.vm.datastore.busResets.summation");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.disk.commandsAborted.summation", "vw.vm.datastore.commandsAborted.summation");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.disk.busResets.summation", "vw.host.datastore.busResets.summation");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.disk.commandsAborted.summation", "vw.host.datastore.commandsAborted.summation");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.disk.maxTotalLatency.latest", "vw.vm.datastore.maxTotalLatency.latest");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.disk.maxTotalLatency.latest", "vw.host.datastore.maxTotalLatency.latest");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.disk.read.average", "vw.vm.datastore.read.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.disk.write.average", "vw.vm.datastore.write.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.disk.numberRead.average", "vw.vm.datastore.numberReadAveraged.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.disk.numberWrite.average", "vw.vm.datastore.numberWriteAveraged.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.disk.read.average", "vw.host.datastore.read.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.disk.write.average", "vw.host.datastore.write.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.disk.numberRead.average", "vw.host.datastore.numberReadAveraged.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.disk.numberWrite.average", "vw.host.datastore.numberWriteAveraged.average");

            // Three different host memory counters share one second argument, so a single id can
            // be the second argument of several pairs.
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.mem.overhead.average", "vw.host.mem.pressure.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.mem.shared.average", "vw.host.mem.pressure.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.mem.sharedcommon.average", "vw.host.mem.pressure.average");

            // Four bp prefixes (serv, prx, rep, wac) each pair their processorTimePct counter with
            // bp.job.processorTimePct.average. Each also pairs its memory usedBytes counter with
            // bp.job.workingSet.average, even though usedBytes and workingSet have different
            // names.
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "bp.serv.processorInformation.processorTimePct.average", "bp.job.processorTimePct.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "bp.serv.memory.usedBytes.average", "bp.job.workingSet.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "bp.prx.processorInformation.processorTimePct.average", "bp.job.processorTimePct.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "bp.prx.memory.usedBytes.average", "bp.job.workingSet.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "bp.rep.processorInformation.processorTimePct.average", "bp.job.processorTimePct.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "bp.rep.memory.usedBytes.average", "bp.job.workingSet.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "bp.wac.processorInformation.processorTimePct.average", "bp.job.processorTimePct.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "bp.wac.memory.usedBytes.average", "bp.job.workingSet.average");

            // Each host network summation counter pairs with the average counter of the same name.
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.net.packetsRx.summation", "vw.host.net.packetsRx.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.net.packetsTx.summation", "vw.host.net.packetsTx.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.net.droppedRx.summation", "vw.host.net.droppedRx.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.net.droppedTx.summation", "vw.host.net.droppedTx.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.net.errorsRx.summation", "vw.host.net.errorsRx.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.host.net.errorsTx.summation", "vw.host.net.errorsTx.average");

            // At vm level only packetsRx and packetsTx are paired; the dropped and errors counters
            // paired for hosts have no vm pair here.
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.net.packetsRx.summation", "vw.vm.net.packetsRx.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.net.packetsTx.summation", "vw.vm.net.packetsTx.average");

            // Each vm cpu summation counter pairs with the average counter for the same metric.
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.cpu.costop.summation", "vw.vm.cpu.costop.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.cpu.wait.summation", "vw.vm.cpu.wait.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.cpu.ready.summation", "vw.vm.cpu.ready.average");
            m_CounterDependensiesBuilder.TryAddDependency(m_Dependencies, "vw.vm.cpu.idle.summation", "vw.vm.cpu.idle.average");
        }

        /// <summary>
        /// Each query method forwards the stored dictionary and the given string id to the
        /// same-named builder method and returns its list unchanged. This method and GetDependsOn
        /// return Info objects, while the StringIds variants return only string ids.
        /// </summary>
        public List<CounterDependenciesBuilder.Info> GetDependent(string i_StringId)
        {
            return m_CounterDependensiesBuilder.GetDependent(m_Dependencies, i_StringId);
        }

        public List<string> GetDependentStringIds(string i_StringId)
        {
            return m_CounterDependensiesBuilder.GetDependentStringIds(m_Dependencies, i_StringId);
        }

        /// <summary>
        /// Same delegation as GetDependent, but through the builder's GetDependsOn.
        /// </summary>
        public List<CounterDependenciesBuilder.Info> GetDependsOn(string i_StringId)
        {
            return m_CounterDependensiesBuilder.GetDependsOn(m_Dependencies, i_StringId);
        }

        public List<string> GetDependsOnStringIds(string i_StringId)
        {
            return m_CounterDependensiesBuilder.GetDependsOnStringIds(m_Dependencies, i_StringId);
        }
    }
}
