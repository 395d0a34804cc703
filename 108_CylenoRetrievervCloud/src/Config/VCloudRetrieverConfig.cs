/*
 * Bundles the notificator, connection, data creator, key generator and cancellation token into one
 * object that the constructor fills once and exposes through get-only properties.
 */
using Cyleno.Retriever.vCloud.Utils;
using DataSets;
using System.Threading;

namespace Cyleno.Retriever.vCloud.Config;

/// <summary>
/// Represents the configuration for a vCloud Retriever.
/// </summary>
public class VCloudRetrieverConfig
{
    public VCloudNotificator VCloudNotificator { get; }

    public VCloudConnection Connection { get; }

    public DataCreator DataCreator { get; }

    public VCloudKeyGenerator KeyGenerator { get; }

    /// <summary>
    /// CancellationToken is a struct, so a copy is stored, yet it still reports cancellation
    /// requested through its source.
    /// </summary>
    public CancellationToken CancellationToken { get; }

    public VCloudRetrieverConfig(VCloudNotificator vCloudNotificator, 
        VCloudConnection connection, DataCreator dataCreator,
        VCloudKeyGenerator keyGenerator, CancellationToken cancellationToken)
    {
        VCloudNotificator = vCloudNotificator;
        Connection = connection;
        DataCreator = dataCreator;
        KeyGenerator = keyGenerator;
        CancellationToken = cancellationToken;
    }
}
