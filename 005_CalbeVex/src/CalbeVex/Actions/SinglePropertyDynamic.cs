/*
 * Decides whether a dynamic expression is a bare property name and, if so, resolves it straight
 * from an object's property dictionary. IsSingleProp classifies the text, and Run looks up the
 * value with a '#'-prefix strip, a special case for memory and an "_mb" fallback.
 */
using ScriptUtils;
using System.Collections.Generic;

namespace CalbeVex.Actions
{
    public class SinglePropertyDynamic
    {
        /// <summary>
        /// Returns ToType only for a short text made of plain name characters. For example, "cpu"
        /// gives ToType, while "cpu &gt; 2" or any text longer than 25 characters gives
        /// NoTransform.
        /// </summary>
        public static byte IsSingleProp(string v)
        {
            if (v.Length > 25) return (byte)ScriptUtils.PropTransformationType.NoTransform;
            // Only the two ends are trimmed, because space is one of the rejecting characters
            // below and an inner space must still reject the text.
            if (v[0] == ' ' || v[v.Length - 1] == ' ') v = v.Trim();
            // any of these characters means that a transformation is required
            string t = "=\"() +=-><*/";
            for (int i = 0; i < v.Length; ++i)
            {
                char c = v[i];
                // The search starts at index 1 of t, but '=' still matches through its second
                // occurrence, so every listed character rejects. '#' is not in the list, so "#cpu"
                // counts as a single property.
                if (t.IndexOf(c, 1) >= 0) return (byte)ScriptUtils.PropTransformationType.NoTransform;
            }
            // this is the single property name
            return (byte)ScriptUtils.PropTransformationType.ToType;
        }
        /// <summary>
        /// Resolves prop against p and returns the normalized value, the raw "_mb" value, or
        /// string.Empty when neither key exists.
        /// </summary>
        public static object Run(string prop, Dictionary<string, object> p, byte t)
        {
            // A leading '#' is passed through BulkString's TrimStart('#') and ToLower chain before
            // the lookup, so the key matches the dictionary's form.
            if (prop[0] == '#')
            {
                prop = new BulkString(prop, false).TrimStart('#').ToLower().ToString();
            }
            object r;
            if (p.TryGetValue(prop, out r))
            {
                // A memory property is returned unnormalized only when t is 3. Every other hit
                // goes through PropertyManager.NormalizeProp.
                if (string.Equals(prop, "memory", System.StringComparison.InvariantCultureIgnoreCase) && t == 3)
                {
                    return r;
                }
                return PropertyManager.NormalizeProp(prop, r);
            }
            // try the "_mb" variant of the property
            prop = prop + "_mb";
            // The suffixed value is returned as stored, without normalization. For example, "disk"
            // is missing, so "disk_mb" is tried next.
            if (p.TryGetValue(prop, out r))
            {
                return r;
            }
            return string.Empty;
        }
    }
}
