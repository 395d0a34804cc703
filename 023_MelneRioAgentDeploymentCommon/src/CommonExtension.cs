/*
 * Turns any object into text for output without throwing: null becomes "<NULL>", and a ToString
 * that throws yields that exception's text instead.
 */
using System;

namespace MelneRio.Agent.Deployment.Common
{
    internal static class CommonExtension
    {
        public static string ToStringSafe(this object obj)
        {
            if (obj == null)
                return "<NULL>";

            try
            {
                return obj.ToString();
            }
            catch (Exception error)
            {
                return error.ToString();
            }
        }
    }
}
