namespace Cyleno.Reporter.Shared.Enums
{
    /// <summary>
    /// The kind of resource a report definition is linked to (DefinitionResource.DefinitionType, an
    /// int column). No part in the build names a value yet; members are added with their callers.
    /// </summary>
    public enum DefinitionType
    {
        // Callers name the same kinds in two spellings (the report jobs of 102, the managers of 096).
        None = 0,
        Unknown = None,
        Rdl = 1,
        Report = Rdl,
        Vmr = 2,
        Offline = Vmr,
        WebView = 3,
        Web = WebView,
        Template = 4,
        WebViewTemplate = 5,
        WebPreview = 6,
        View = 7,
        Chart = 8
    }
}
