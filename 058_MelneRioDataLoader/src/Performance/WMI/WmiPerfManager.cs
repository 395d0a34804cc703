/*
 * Reads one formatted-performance WMI class in a single WQL query and turns each returned row into
 * a PropData named by its Name column, with every requested property stored as a ulong. Process
 * class percentages are scaled down by the processor count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text;

using MelneRio.DataLoader.WMI;


namespace MelneRio.DataLoader.Performance.WMI
{
   /// <summary>
   /// Responsible for getting performance counters' values for WMI counters providers
   /// </summary>
   internal class WmiPerfManager
   {
      public WmiPerfManager()
      {
      }

      public void GetFormattedPerfData(string[] i_Properties, IWmiDataProvider i_Invoker, string i_Class, bool i_TotalOnly, List<PropData> i_Values, int i_CpuCount)
      {
         // With no properties there is no query, and no rows are added.
         if (i_Properties.Length == 0)
         {
            return;
         }

         StringBuilder l_QueryBuilder = new StringBuilder(@"SELECT Name");

         for (int l_PropertyIndex = 0; l_PropertyIndex < i_Properties.Length; ++l_PropertyIndex)
         {
            string l_Property = i_Properties[l_PropertyIndex];

            // Left out of the query on older systems; the read loop still asks for it and skips it
            // through the catch there.
            if (l_Property == "CPUWaitTimePerDispatch" &&
               i_Invoker.IsWin2012R2OrHigher == false)
            {
               continue;
            }

            l_QueryBuilder.Append(", " + l_Property);
         }

         l_QueryBuilder.Append(" FROM " + i_Class);

         if (i_TotalOnly == true)
         {
            // Narrows the result to the aggregate row only.
            l_QueryBuilder.Append(" WHERE Name = '_Total'");
         }

         // We need to execute the query with the enumerator like this in case the query cannot return any values
         try
         {
            foreach (dynamic i_Value in i_Invoker.Invoke(l_QueryBuilder.ToString()))
            {
               PropData l_PropData = new PropData((string)i_Value["Name"]);

               // Added before its properties are filled, so a failed conversion leaves a partly
               // filled row in the list.
               i_Values.Add(l_PropData);

               for (int l_PropertyIndex = 0; l_PropertyIndex < i_Properties.Length; ++l_PropertyIndex)
               {
                  string l_Property = i_Properties[l_PropertyIndex];

                  object l_Value;

                  try
                  {
                     l_Value = i_Value[l_Property];
                  }
                  catch
                  {
                     continue;
                  }

                  ulong l_RealValue;

                  System.Type l_Type = l_Value.GetType();

                  if (l_Type == typeof(ulong))
                  {
                     l_RealValue = (ulong)l_Value;
                  }
                  else if (l_Type == typeof(uint))
                  {
                     l_RealValue = (uint)l_Value;
                  }
                  else
                  {
                     // Other types go through text, so a string "42" becomes 42. A null value
                     // fails at GetType, and non-numeric text makes ulong.Parse throw, which ends
                     // the read.
                     l_RealValue = ulong.Parse(l_Value.ToString());
                  }

                  if (i_Class == @"Win32_PerfFormattedData_PerfProc_Process")
                  {
                     if (l_Property == @"PercentPrivilegedTime" ||
                         l_Property == @"PercentProcessorTime" ||
                         l_Property == @"PercentUserTime")
                     {
                        // Integer division truncates: 350 on 4 logical processors becomes 87.
                        l_RealValue = l_RealValue / (ulong)i_CpuCount;
                     }
                  }

                  l_PropData[l_Property] = l_RealValue;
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
