namespace MelneRio.Collector.Vbm.Rest.OpenApiV8
{
    #pragma warning disable  // Disable all warnings

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTProxyRole
    {
        /// <summary>
        /// Unknown.
        /// </summary>
        [System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
        Unknown = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Orchestrator")]
        Orchestrator = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Scheduler")]
        Scheduler = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"ApplianceProcessor")]
        ApplianceProcessor = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Processor")]
        Processor = 4,
    }

}
