/*
 * Reads a named property from a Unit as text. GetMObjectValue wraps any lookup failure in an
 * InvalidDataException that names the property, and GetMObjectValueSafe logs that message as a
 * warning and returns null instead.
 */
using System;
using System.IO;
using Cyleno.DM.Requester;
using Cyleno.DM.Requester.Interaction;

namespace Collector.ExtPlatform.Extensions
{
    public static class PsExtensions
    {
        #region MObjects
        public static string GetMObjectValue(this Unit inst, string propertyName)
        {
            try
            {
                // A property whose value is null yields null rather than an exception.
                return inst[(INode.Token)propertyName].Get()?.ToString();
            }
            catch (Exception ex)
            {
                throw new InvalidDataException($"Failed to find property '{propertyName}': " + ex.Message, ex);
            }
        }

        public static string GetMObjectValueSafe(this Unit inst, string propertyName, Serilog.ILogger log)
        {
            try
            {
                return inst.GetMObjectValue(propertyName);
            }
            catch (Exception ex)
            {
                log.Warning(ex.Message);
                return null;
            }
        }
        #endregion
    }
}
