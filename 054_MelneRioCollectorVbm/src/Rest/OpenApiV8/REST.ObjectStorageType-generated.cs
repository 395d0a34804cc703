namespace MelneRio.Collector.Vbm.Rest.OpenApiV8
{
    #pragma warning disable  // Disable all warnings

    /// <summary>
    /// Object storage type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTObjectStorageType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"AzureBlob")]
        AzureBlob = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"AmazonS3")]
        AmazonS3 = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"AmazonS3Compatible")]
        AmazonS3Compatible = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"AzureBlobArchive")]
        AzureBlobArchive = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"AmazonS3Glacier")]
        AmazonS3Glacier = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"WasabiCloud")]
        WasabiCloud = 5,
        [System.Runtime.Serialization.EnumMember(Value = @"IBMCloud")]
        IBMCloud = 6,
    }

}
