/*
 * Maps keys to moref values, keeping the first value stored for each key; looking up an unknown
 * key returns the key itself.
 */
using System;
using System.Collections.Generic;
using VIDatasetCreator;

namespace VIDatasetCreator
{
    public class DVPG_Cache
    {
        // This function adds a dvpg moref/key pair to the cache

        public void Add_dvpg_MoRefVal_By_Key(String moRefVal, String key)
        {
            // Both arguments must be non-empty, or nothing is stored.
            if (String.IsNullOrEmpty(moRefVal))
            {
                throw new ArgumentNullException("AddNetwork; moRefVal is null or empty.");
            }
            if (String.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("AddNetwork; objectKey is null or empty.");
            }

            // A repeated key keeps its first value, and the new one is silently dropped.
            if (!m_dvpg_MoRefVals_By_Keys.ContainsKey(key))
            {
                m_dvpg_MoRefVals_By_Keys.Add(key, moRefVal);
            }
        }

        public String Get_dvpg_MoRefVal_By_Key(String key)
        {
            if (m_dvpg_MoRefVals_By_Keys.ContainsKey(key))
            {
                return m_dvpg_MoRefVals_By_Keys[key];
            }
            // An unknown key comes back unchanged, while a null key makes ContainsKey throw.
            return key;
        }

        private Dictionary<String, String> m_dvpg_MoRefVals_By_Keys = new Dictionary<String, String>();
    }
}
