/*
 * Stores configuration JSON and returns a string; GetConfiguration looks configuration up by a
 * store key. The store is disposable.
 */
using System;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IConfigurationStore : IDisposable
    {
        string AddConfiguration(string configurationJson);
        string GetConfiguration(string storeKey);
    }
}
