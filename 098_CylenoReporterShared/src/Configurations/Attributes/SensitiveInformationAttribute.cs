using System;

namespace Cyleno.Reporter.Shared.Configurations.Attributes;

/// <summary>
///   Uses to strip passwords from logs
/// </summary>
public class SensitiveInformationAttribute : Attribute {
}
