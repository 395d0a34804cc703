/*
 * Gathers a template and an archive path through chained setters and builds a
 * CsvArchiveConfiguration from them.
 */
using System;

namespace MelneRio.Reporter.DocGen;

public class CsvArchiveConfigurationBuilder
{
    private CsvTemplate _template;
    private string _path;

    public CsvArchiveConfigurationBuilder SetTemplate(CsvTemplate template)
    {
        _template = template;
        return this;
    }
    
    public CsvArchiveConfigurationBuilder SetPath(string path)
    {
        _path = path;
        return this;
    }

    public CsvArchiveConfiguration Build()
    {
        // Only the template is checked here; a null path passes through to CsvArchive.Write, which
        // rejects it.
        ArgumentNullException.ThrowIfNull(_template, "template");
        return new CsvArchiveConfiguration(_template, _path);
    }
}
