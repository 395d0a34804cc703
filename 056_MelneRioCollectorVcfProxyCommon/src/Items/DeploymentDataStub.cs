/*
 * Exposes a settable name-to-value dictionary through IDeploymentData. The indexer, Keys and
 * ToString all read Values directly, so it must be assigned before any of them is used.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MelneRio.Collector.Vcf.Proxy.Common.Items;

public class DeploymentDataStub : IDeploymentData
{
    public object this[string name] => Values[name];

    public string[] Keys() => Values.Keys.ToArray();

    public override string ToString() => string.Join(", ", Values.Select(x => $"{x.Key}: {x.Value}"));
    
    public IDictionary<string, object>? Values { get; set; }
}
