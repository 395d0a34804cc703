/*
 * A record that reports the running assembly's version and is keyed on it. It belongs to the
 * collection named by CollectionName, and its class metadata is built once, on first use.
 */
using System;
using Collector.ExtPlatform.ComModels;
using Cyleno.StructuredLogging;

namespace Collector.ExtPlatform.Models;

public class AboutInfo : Record
{
    public const string CollectionName = "CollectionAbout";
    
    [RecordKey]
    [RecordField]
    public Version Version { get; } = typeof(AboutInfo).Assembly.GetName().Version;
    
    public AboutInfo() : base(ClassInfo)
    {
    }
    
    public static ClassInfo ClassInfo => LazyClassInfo.Value;
    public static readonly Guid ClassId = Guid.Parse("8C18A23B-6CA9-42A7-B4C1-C7D72706B8E9");
    private static readonly Lazy<ClassInfo> LazyClassInfo = new(() => new ClassInfo(ClassId, nameof(AboutInfo), typeof(AboutInfo)));
}
