/*
 * Reads named extra attributes from query result records as strings or integers. A missing or
 * unparsable attribute gives an empty string or 0 instead of an exception.
 */
using System.Linq;
using MelneRio.Enums;
using MelneRio.EvteTo.vCloud.Api;

namespace MelneRio.DataProvider.vCloud
{
   internal class ObjectContentAccessor
   {
      public static bool FindProperty(global::EvteTo.vCloud.Api.Schema.QueryResultRecordType i_Record, string i_Name, out string o_Value)
      {
         o_Value = string.Empty;
         // Takes the first attribute whose name matches exactly. An attribute that is present but
         // has a null or empty value still returns true, with an empty string.
         var attr = i_Record.AnyAttribute.FirstOrDefault(attr => attr.Name == i_Name);
         if (attr == null)
            return false;

         o_Value = string.IsNullOrEmpty(attr.Value) ? string.Empty : attr.Value.Trim();
         return true;
      }

      /// <summary>
      /// Cannot tell a missing attribute from an empty one, since both give an empty string.
      /// </summary>
      public static string FindProperty(global::EvteTo.vCloud.Api.Schema.QueryResultRecordType i_Record, string i_Name)
      {
         string o_Value;
         if (!FindProperty(i_Record, i_Name, out o_Value))
            return string.Empty;
         return o_Value;
      }

      public static bool FindPropertyInt(global::EvteTo.vCloud.Api.Schema.QueryResultRecordType i_Record, string i_Name, out long o_Value)
      {
         o_Value = 0L;
         string propValue;
         if (!FindProperty(i_Record, i_Name, out propValue))
            return false;

         // The value is already trimmed, so " 42 " parses as 42, while "4.2" fails and leaves 0.
         if (!long.TryParse(propValue, out o_Value))
         {
            return false;
         }

         return true;
      }

      public static bool FindTaskStatusInfo(Service i_Service, global::EvteTo.vCloud.Api.Schema.QueryResultRecordType i_Record, out VcdTaskStatus o_TaskStatus, out string o_TaskStatusMessage)
      {
         o_TaskStatus = VcdTaskStatus.None;
         o_TaskStatusMessage = string.Empty;

         return false;
      }
   }
}
