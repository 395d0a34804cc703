/*
 * Finds which counters' formulas use which other counters by searching each counter's source text
 * for other counters' quoted string ids, and answers transitive queries over the result. Counters
 * are registered with TryAddCounter. BuildDependencies, or TryAddDependency called directly, then
 * produces a map from string id to that counter's Dependent and DependsOn lists, and the Get
 * methods walk that map depth first. Entries in the map are the same Info instances the builder
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelneRio.SettingsTool.Controls
{
    class CounterDependenciesBuilder
    {
        public class Info
        {
            public readonly int Id;
            public readonly string StringId;
            public readonly bool Visible;
            public readonly string Source;

            public Info(int i_Id, string i_StringId, bool i_Visible, string i_Source)
            {
                Id = i_Id;
                StringId = i_StringId;
                Visible = i_Visible;
                Source = i_Source;
            }
        }

        /// <summary>
        /// Edge lists for one counter: Dependent holds counters whose formulas use it, and
        /// DependsOn holds the counters it uses. TryAddDependency keeps both lists free of
        /// duplicate string ids.
        /// </summary>
        public class Dependencies
        {
            public readonly List<Info> Dependent = new List<Info>();
            public readonly List<Info> DependsOn = new List<Info>();
        }

        private readonly SortedDictionary<string, Info> m_CounterInfoById = new SortedDictionary<string, Info>();

        /// <summary>
        /// An already registered string id returns false and keeps the existing entry, so the first
        /// counter added for an id wins.
        /// </summary>
        public bool TryAddCounter(int i_Id, string i_StringId, bool i_Visible, string i_Source)
        {
            if (m_CounterInfoById.ContainsKey(i_StringId) || m_CounterInfoById.Values.Any(x => x.StringId == i_StringId))
            {
                return false;
            }

            m_CounterInfoById[i_StringId] = new Info(i_Id, i_StringId, i_Visible, i_Source);
            return true;
        }

        /// <summary>
        /// Both ends of every edge get an entry, so an id can appear with one of its two lists
        /// empty.
        /// </summary>
        private Dependencies createOrGetDependencies(SortedDictionary<string, Dependencies> io_Dependencies, string i_Id)
        {
            if (!io_Dependencies.TryGetValue(i_Id, out var dependencies))
            {
                dependencies = new Dependencies();
                io_Dependencies[i_Id] = dependencies;
            }

            return dependencies;
        }

        /// <remarks>
        /// Doesn't handle formula that doesn't have separate string id of counter(s) it's calculated from or has any before ID part, like cs_trueAsymmetry_in_int 
        /// </remarks>
        public SortedDictionary<string, Dependencies> BuildDependencies()
        {
            var dependencies = new SortedDictionary<string, Dependencies>();

            foreach (var sourceCounter in m_CounterInfoById.Values)
            {
                // A counter X depends on source S when X's source contains S's id in double quotes
                // and also contains the quoted word formula. For example, source text holding
                // "formula" and "speed" makes X depend on the counter with id speed. A counter
                // matching its own id is rejected later by TryAddDependency.
                foreach (var dependentCounter in m_CounterInfoById.Values.Where(x => x.Source.Contains($"\"{sourceCounter.StringId}\"") && x.Source.Contains("\"formula\"")))
                {
                    TryAddDependency(dependencies, sourceCounter.StringId, dependentCounter.StringId);
                }
            }

            return dependencies;
        }

        /// <summary>
        /// Records the edge on both sides. It returns false and leaves the map untouched when the
        /// ids are equal or either id was not registered; repeating an existing edge returns true
        /// and changes nothing.
        /// </summary>
        public bool TryAddDependency(SortedDictionary<string, Dependencies> io_Dependencies, string i_SourceStringId, string i_DependentStringId)
        {
            if (i_SourceStringId == i_DependentStringId)
            {
                return false;
            }

            if (!m_CounterInfoById.TryGetValue(i_SourceStringId, out var sourceCounter))
            {
                return false;
            }

            if (!m_CounterInfoById.TryGetValue(i_DependentStringId, out var dependentCounter))
            {
                return false;
            }

            var sourceDependencies = createOrGetDependencies(io_Dependencies, sourceCounter.StringId);
            if (!sourceDependencies.Dependent.Any(x => x.StringId == dependentCounter.StringId))
            {
                sourceDependencies.Dependent.Add(dependentCounter);
            }

            var dependentDependencies = createOrGetDependencies(io_Dependencies, dependentCounter.StringId);
            if (!dependentDependencies.DependsOn.Any(x => x.StringId == sourceCounter.StringId))
            {
                dependentDependencies.DependsOn.Add(sourceCounter);
            }

            return true;
        }

        /// <summary>
        /// Returns direct and indirect dependents in depth-first order, and an id with no entry
        /// gives an empty list. GetDependsOn does the same walk along DependsOn links.
        /// </summary>
        public List<Info> GetDependent(SortedDictionary<string, Dependencies> i_Dependencies, string i_StringId)
        {
            var buffer = new List<Info>();
            findRelations(i_Dependencies, i_StringId, x => x.Dependent, ref buffer);
            return buffer;
        }

        public List<string> GetDependentStringIds(SortedDictionary<string, Dependencies> i_Dependencies, string i_StringId)
        {
            var buffer = new List<Info>();
            findRelations(i_Dependencies, i_StringId, x => x.Dependent, ref buffer);

            var stringIds = new List<string>(buffer.Count);
            foreach (var info in buffer)
            {
                stringIds.Add(info.StringId);
            }

            return stringIds;
        }

        public List<Info> GetDependsOn(SortedDictionary<string, Dependencies> i_Dependencies, string i_StringId)
        {
            var buffer = new List<Info>();
            findRelations(i_Dependencies, i_StringId, x => x.DependsOn, ref buffer);
            return buffer;
        }

        public List<string> GetDependsOnStringIds(SortedDictionary<string, Dependencies> i_Dependencies, string i_StringId)
        {
            var buffer = new List<Info>();
            findRelations(i_Dependencies, i_StringId, x => x.DependsOn, ref buffer);

            var stringIds = new List<string>(buffer.Count);
            foreach (var info in buffer)
            {
                stringIds.Add(info.StringId);
            }

            return stringIds;
        }

        /// <summary>
        /// Each counter is added to the buffer before its own relations are visited, and is skipped
        /// if already present, so cycles terminate. With edges A to B and B to A, asking for A's
        /// dependents returns B then A, which includes A itself.
        /// </summary>
        private void findRelations(SortedDictionary<string, Dependencies> i_Dependencies, string i_StringId, Func<Dependencies, List<Info>?> i_RelationsGetter, ref List<Info> o_Buffer)
        {
            if (!i_Dependencies.TryGetValue(i_StringId, out var dependencies))
            {
                return;
            }

            var relations = i_RelationsGetter(dependencies);
            if (relations is null)
            {
                return;
            }

            foreach (var relation in relations)
            {
                o_Buffer ??= new List<Info>();

                if (o_Buffer.FirstOrDefault(x => x.StringId == relation.StringId) is not null)
                {
                    continue;
                }

                o_Buffer.Add(relation);
                findRelations(i_Dependencies, relation.StringId, i_RelationsGetter, ref o_Buffer);
            }
        }
    }
}
