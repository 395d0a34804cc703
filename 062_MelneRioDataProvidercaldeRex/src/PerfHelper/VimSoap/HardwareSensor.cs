/*
 * HardwareSensor builds a host sensor either from plain type, name and state strings, or from a
 * numeric sensor record. The string form has a zero reading and no units or details. The record
 * form maps the health key to a state and keeps its summary as details. It also scales the reading
 * by its unit modifier and joins base and rate units. In both forms the health text becomes a
 * sensor state through StateFromString.
 */
using System;
using System.ServiceModel;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap
{
    /// <summary>
    /// Host hardware sensor in typed form, either from plain strings or from a caldeRex numeric
    /// sensor.
    /// </summary>
    internal class HardwareSensor : IHsHardwareSensor
    {
        public HardwareSensor(string i_Type, string i_Name, string i_State)
        {
            m_Type = i_Type;
            // Each run of three dashes becomes one, so "Fan---1" becomes "Fan-1".
            m_Name = i_Name.Replace("---", "-");
            State = StateFromString(i_State);
            m_Reading = 0.0;
            m_Units = null;
        }

        public HardwareSensor(HostNumericSensorInfo i_VimSensor)
        {
            m_Type = i_VimSensor.sensorType;
            m_Name = i_VimSensor.name.Replace("---", "-");
            if (i_VimSensor.healthState != null)
            {
                State = StateFromString(i_VimSensor.healthState.key);
                m_Details = i_VimSensor.healthState.summary;
            }
            else
            {
                // Without a health state the sensor is Unknown and Details stays null.
                State = Enums.VwSensorState.VwUnknown;
            }
            try
            {
                // The reading is scaled by ten to the unit modifier: 4500 with modifier -2 gives
                // 45.0. Any exception here leaves the reading at 0.
                m_Reading = i_VimSensor.currentReading * Math.Pow(10, i_VimSensor.unitModifier);
            }
            catch
            {
                m_Reading = 0;
            }

            if (!String.IsNullOrEmpty(i_VimSensor.baseUnits))
            {
                // Rate units are appended only when base units exist, e.g. "Bytes" and "s" give
                // "Bytes/s"; no base units means null even if a rate is set.
                m_Units = i_VimSensor.baseUnits;
                if (!String.IsNullOrEmpty(i_VimSensor.rateUnits))
                    m_Units += "/" + i_VimSensor.rateUnits;
            }
            else
            {
                m_Units = null;
            }
        }

        public string SensorType { get { return m_Type; } }
        public string Name { get { return m_Name; } }
        /// <summary>
        /// The interface sees the state as its enum's integer value.
        /// </summary>
        int IHsHardwareSensor.State { get { return (int)State; } }
        public Enums.VwSensorState State { get; set; }
        public double Reading { get { return m_Reading; } }
        public string Units { get { return m_Units; } }
        public string Details { get { return m_Details; } }

        /// <summary>
        /// Matching ignores case: "Green" gives VwGreen, null, empty or "unknown" give VwUnknown,
        /// and any other text such as "blue" gives VwOther.
        /// </summary>
        public static Enums.VwSensorState StateFromString(string value)
        {
            if (string.IsNullOrEmpty(value))
                return Enums.VwSensorState.VwUnknown;
            if (value.Equals("green", StringComparison.OrdinalIgnoreCase))
                return Enums.VwSensorState.VwGreen;
            if (value.Equals("yellow", StringComparison.OrdinalIgnoreCase))
                return Enums.VwSensorState.VwYellow;
            if (value.Equals("red", StringComparison.OrdinalIgnoreCase))
                return Enums.VwSensorState.VwRed;
            if (value.Equals("unknown", StringComparison.OrdinalIgnoreCase))
                return Enums.VwSensorState.VwUnknown;
            return Enums.VwSensorState.VwOther;
        }

        protected string m_Type;
        protected string m_Name;
        protected double m_Reading;
        protected string m_Units;
        protected string m_Details;
    }
}
