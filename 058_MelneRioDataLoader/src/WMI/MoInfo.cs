/*
 * Wraps one WMI object with relations grouped by relation class name; the map is created on the
 * first AddRelation.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelneRio.DataLoader.WMI
{
    class MoInfo
    {
        private Dictionary<string, List<Relation>> m_Relations;

        public ManagementObject Object { get; private set; }

        public MoInfo(ManagementObject i_Object)
        {
            Object = i_Object;
        }

        /// <summary>
        /// Returns false with null until any relation has been added.
        /// </summary>
        public bool TryGetRelation(string i_RelationClassName, out List<Relation> o_Relations)
        {
            if (m_Relations == null)
            {
                o_Relations = null;
                return false;
            }
            return m_Relations.TryGetValue(i_RelationClassName, out o_Relations);
        }

        /// <summary>
        /// Appends to that class's list, creating the list on first use, so repeated adds
        /// accumulate, duplicates included.
        /// </summary>
        public void AddRelation(string i_RelationClassName, Relation i_Relation)
        {
            if (m_Relations == null)
                m_Relations = new Dictionary<string, List<Relation>>();
            List<Relation> rel;
            if (!m_Relations.TryGetValue(i_RelationClassName, out rel))
            {
                rel = new List<Relation>();
                m_Relations[i_RelationClassName] = rel;
            }
            rel.Add(i_Relation);
        }

        public class Relation
        {
            public string Type;
            public ManagementObject RelationObject;
            public ManagementObject RelatedObject;
        }
    }
}
