/*
 * Holds a table name and an optional schema, taken from explicit values or from a TableAttribute;
 * its string form is schema.name, or the bare name when the schema is null or empty, e.g.
 * collector.Record.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace MelneRio.Collector.EF;

public class TableDescriptor
{
    public string Name { get; }

    public string Schema { get; }

    public TableDescriptor(string name, string schema)
    {
        Name = name;
        Schema = schema;
    }

    public TableDescriptor(TableAttribute attr)
    {
        Name = attr.Name;
        Schema = attr.Schema;
    }

    public override string ToString()
    {
        return !string.IsNullOrEmpty(Schema)
            ? (Schema + "." + Name)
            : Name;
    }
}
