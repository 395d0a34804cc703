/*
 * Opens embedded TrueType font resources from this assembly, so the name "Body" maps to the
 * resource "MelneRio.Reporter.DocGen.Fonts.Body.ttf"; the stream is null when no such resource
 * exists.
 */
using System;
using System.IO;
using System.Reflection;

namespace MelneRio.Reporter.DocGen;

internal static class ResourceManager
{
    private static readonly Assembly _assembly = Assembly.GetExecutingAssembly();
    private static readonly string _resourcePrefix = typeof(ResourceManager).Namespace;

    public static Stream LoadFont(string name)
    {
        ArgumentNullException.ThrowIfNull(_resourcePrefix, nameof(_resourcePrefix));
        return _assembly.GetManifestResourceStream(_resourcePrefix + ".Fonts." + name + ".ttf");
    }
}
