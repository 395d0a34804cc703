using Newtonsoft.Json;

namespace MelneRio.Collector.Vbm.Rest.OpenApiV7;

// The server's REST models (version 7) that the collector's models read and that the generated files of the first
// commit lack, with only the properties the collector reads; Newtonsoft.Json fills them from the answer's camelCase names.

public class RESTAction
{
}

public class RESTAmazonBucketS3Aws
{
}

public class RESTAmazonBucketS3Compatible
{
}

public class RESTAmazonInstanceType
{
}

public class RESTAmazonSecurityGroup
{
}

public class RESTAmazonSubnet
{
}

public class RESTAmazonVpc
{
}

public class RESTAzureContainer
{
}

public class RESTAzureResourceGroup
{
}

public class RESTAzureSubnet
{
}

public class RESTAzureSubscription
{
}

public class RESTAzureVirtualMachineSize
{
}

public class RESTAzureVirtualNetwork
{
}

public class RESTLinkHAL
{
    public string Href { get; set; }
}

/// <summary>
/// The _links object of a model: relation name to link.
/// </summary>
public class RESTLinkHALDictionary : Dictionary<string, RESTLinkHAL>
{
}

public enum RESTMonthlyReportInterval
{

}

public enum RESTReportParametersReportStatus
{

}

public class RESTServiceAccountInfo
{
}

public class RESTServiceInstance
{
}
