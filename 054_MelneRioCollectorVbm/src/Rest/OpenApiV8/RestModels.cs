using Newtonsoft.Json;

namespace MelneRio.Collector.Vbm.Rest.OpenApiV8;

// The server's REST models (version 8) that the collector's models read and that the generated files of the first
// commit lack, with only the properties the collector reads; Newtonsoft.Json fills them from the answer's camelCase names.

public class RESTAmazonS3ObjectStorage
{
}

public class RESTAzureObjectStorage
{
}

public class RESTRestoreSessionEvent
{
}

public class RESTS3CompatibleObjectStorage
{
}

public class RESTServiceInstance
{
}
