/*
 * Gives remediation entries an ordering and a JSON form. Remediation sorts by Description, then
 * Mode. Remediations compares Items pairwise in sequence order: the first differing pair decides,
 * and when one list is a prefix of the other, the shorter one ranks lower. RemediationsConverter
 * writes a Remediations value as its bare Items array.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cyleno.Reporter.Shared.Infos.PublicAPI.Alarms
{
    public class Remediation
    {
        public string Description { get; set; }

        public RemediationMode Mode { get; set; }

        /// <summary>
        /// Remediations calls this through each enumerator's Current; a non-Remediation argument
        /// ranks this one higher.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is not Remediation o)
            {
                return 1;
            }

            var result = Description.CompareTo(o.Description);
            if (result != 0)
            {
                return result;
            }
            // On equal descriptions, the enum's underlying numeric value decides.
            return Mode.CompareTo(o.Mode);
        }
    }

    public class Remediations : IComparable
    {
        public IEnumerable<Remediation> Items { get; set; }
      
        public int CompareTo(object obj)
        {
            if (obj is not Remediations o)
            {
                return 1;
            }

            using (var e1 = Items.GetEnumerator())
            using (var e2 = o.Items.GetEnumerator())
            {
                int result;
                while (true)
                {
                    // Both enumerators advance on every pass, so elements at the same position are
                    // compared; e.g. [A,B] against [A] matches A, then only the first has more and
                    // 1 is returned.
                    var e1HasNext = e1.MoveNext();
                    var e2HasNext = e2.MoveNext();

                    if (!e1HasNext && e2HasNext)
                    {
                        return -1;
                    }
                    if (e1HasNext && !e2HasNext)
                    {
                        return 1;
                    }
                    if (!e1HasNext && !e2HasNext)
                    {
                        return 0;
                    }

                    result = e1.Current.CompareTo(e2.Current);
                    if (result != 0)
                    {
                        break;
                    }
                }

                return result;
            }
        }
    }

    public class RemediationsConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Any value that is not Remediations, null included, is written as JSON null.
            if (value is not Remediations obj)
            {
                writer.WriteNull();
                return;
            }

            serializer.Serialize(writer, obj.Items);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Only writing is supported; deserializing through this converter throws.
            throw new NotSupportedException();
        }

        public override bool CanConvert(Type objectType)
        {
            return true;
        }
    }
}
