/*
 * Plain data holders for a tag and a tag assignment. Each has an empty constructor and one that
 * fills every property. The assignment builds its entity reference from a type name and a
 * reference value.
 */
using System;
using Evteto.Calderex.Vim;

namespace VISoap.PSHelper;

#pragma warning disable IDE1006

public class VmwTag
{
    public VmwTag()
    {
    }

    public VmwTag(TagsRetriever.Full_ID id, string name, string description, string category, string objectKey)
    {
        ID = id;
        Name = name;
        Description = description;
        Category = category;
        ObjectKey = objectKey;
    }

    public TagsRetriever.Full_ID ID { get; set; }

    public string Name { get; set; }
    public string Description { get; set; }
    public string Category { get; set; }

    /// <summary>
    /// Parsed from ID.StrGuid on every read. A string that is not a valid GUID throws
    /// FormatException.
    /// </summary>
    public Guid Reference => new(ID.StrGuid);
    public string ObjectKey { get; set; }
}

public class VmwTagAssignment
{
    public VmwTagAssignment()
    {
    }

    public VmwTagAssignment(TagsRetriever.Full_ID tagID, string tagCategory, string entityType, string entityMoRef, string objectKey)
    {
        TagID = tagID;
        TagCategory = tagCategory;

        // entityType and entityMoRef become the type and value of a new reference; for example,
        // type VirtualMachine with value vm-42.
        MoRef = new ManagedObjectReference
        {
            type = entityType,
            Value = entityMoRef
        };
        ObjectKey = objectKey;
    }

    public TagsRetriever.Full_ID TagID { get; set; }

    public ManagedObjectReference MoRef { get; set; }

    public string ObjectKey { get; set; }

    public string TagCategory { get; set; }
}
