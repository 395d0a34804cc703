namespace MelneRio.Collector.Vbm.Rest.OpenApiV8
{
    #pragma warning disable  // Disable all warnings

    /// <summary>
    /// RBAC group type.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum RESTRbacGroupType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Office365")]
        Office365 = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Security")]
        Security = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Distribution")]
        Distribution = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"DynamicDistribution")]
        DynamicDistribution = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"Unknown")]
        Unknown = 4,
    }

}
