/*
 * Wraps one WMI ManagementObject and groups related objects by relation class name, each name
 * holding a list of Relation entries in the order they were added. The dictionary is created by
 * the first AddRelation call; until then TryGetRelation finds nothing.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace Cyleno.Retriever.WMI
{
    internal class MoInfo
    {

        /// <summary>
        /// One link: the association object, the object it leads to, and a caller-supplied Type
        /// string.
        /// </summary>
        public class Relation
        {
            public string Type;
            public ManagementObject RelationObject;
            public ManagementObject RelatedObject;
        }

        public ManagementObject Object { get; private set; }

        public MoInfo(ManagementObject i_Object)
        {
            Object = i_Object;
        }

        public bool TryGetRelation(string i_RelationClassName, out List<Relation> o_Relations)
        {
            // Before any AddRelation call there is no dictionary, so the lookup returns false with
            // a null list.
            if (m_Relations == null)
            {
                o_Relations = null;
                return false;
            }

            return m_Relations.TryGetValue(i_RelationClassName, out o_Relations);
        }

        public void AddRelation(string i_RelationClassName, Relation i_Relation)
        {
            if (m_Relations == null)
            {
                m_Relations = new Dictionary<string, List<Relation>>();
            }
            List<Relation> value;
            if (m_Relations.TryGetValue(i_RelationClassName, out value) == false)
            {
                value = new List<Relation>();
                m_Relations[i_RelationClassName] = value;
            }
            value.Add(i_Relation);
        }

        private Dictionary<string, List<Relation>> m_Relations;

    }
}
