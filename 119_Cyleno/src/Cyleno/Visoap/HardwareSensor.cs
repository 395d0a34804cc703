/*
 * Wraps one hardware sensor as an IHsHardwareSensor, built either from plain strings or from a
 * HostNumericSensorInfo. Both constructors map health text to a state through StateFromString, and
 * the second also scales the raw reading and joins the unit names. Fields are set only in
 * constructors, and the properties just return them.
 */
using System;
using Evteto.Calderex.Vim;
using _PerfHelperAPI;

namespace Cyleno.Visoap
{
    class HardwareSensor : IHsHardwareSensor
    {
        protected string m_Type;
        protected string m_Name;
        protected HsHardwareSensorStates m_State;
        protected double m_Reading;
        protected string m_Units;

        /// <summary>
        /// Sensors built this way always report a reading of 0 and null units.
        /// </summary>
        public HardwareSensor(string i_Type, string i_Name, string i_State)
        {
            m_Type = i_Type;
            m_Name = i_Name;
            m_State = StateFromString(i_State);
            m_Reading = 0;
            m_Units = null;
        }

        public HardwareSensor(HostNumericSensorInfo i_VimSensor)
        {
            m_Type = i_VimSensor.sensorType;
            m_Name = i_VimSensor.name;
            m_State = StateFromString(i_VimSensor.healthState.key);
            try
            {
                // The raw value is scaled by ten to the unitModifier, so currentReading 2500 with
                // unitModifier -2 gives 25. Any exception here leaves the reading at 0.
                m_Reading = i_VimSensor.currentReading * Math.Pow(10, i_VimSensor.unitModifier);
            }
            catch
            {
                m_Reading = 0;
            }
            if (!String.IsNullOrEmpty(i_VimSensor.baseUnits))
            {
                m_Units = i_VimSensor.baseUnits;
                // Rate units are appended after a slash, and only when base units exist, so rate
                // units alone are dropped and Units stays null.
                if (!String.IsNullOrEmpty(i_VimSensor.rateUnits))
                    m_Units += "/" + i_VimSensor.rateUnits;
            }
            else
            {
                m_Units = null;
            }
        }

        public string SensorType
        {
            get { return m_Type; }
        }

        public string Name
        {
            get { return m_Name; }
        }

        public HsHardwareSensorStates State
        {
            get { return m_State; }
        }

        public double Reading
        {
            get { return m_Reading; }
        }

        public string Units
        {
            get { return m_Units; }
        }

        public static HsHardwareSensorStates StateFromString(string i_Str)
        {
            // Comparisons ignore case, so "GREEN" maps to Green. Null or any other text falls
            // through to Unknown.
            if (String.Compare(i_Str, "green", true) == 0)
                return HsHardwareSensorStates.Green;
            else if (String.Compare(i_Str, "yellow", true) == 0)
                return HsHardwareSensorStates.Yellow;
            else if (String.Compare(i_Str, "red", true) == 0)
                return HsHardwareSensorStates.Red;
            return HsHardwareSensorStates.Unknown;
        }
    }
}
