/*
 * Binds an origin GUID to a catalog and reads the catalog entry on each access. Name and Resource
 * first check IsAvailable and throw InvalidOperationException with an empty message when the GUID
 * is not available. Uid and Descriptor are fixed at construction.
 */
using System;

using MelneRio.Collector.Foundation.Apus.Instance;
using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus.Local.Instance;

public class Origin : Apus.Instance.Origin
{
    private readonly Guid Guid_;
    private readonly Apus.Catalog Catalog_;
    private readonly Descriptor Descriptor_;

    public Origin(Guid guid, Apus.Catalog catalog, Descriptor descriptor)
    {
        Guid_ = guid;
        Catalog_ = catalog;
        Descriptor_ = descriptor;
    }

    public override Guid Uid => Guid_;

    public override string Name
    {
        get
        {
            // The check runs before the catalog is indexed, so an unavailable GUID fails here.
            if (!IsAvailable)
                throw new InvalidOperationException("");
            return Catalog_[Guid_].Name;
        }
    }

    /// <summary>
    /// Asked of the catalog on every read and never cached.
    /// </summary>
    public override bool IsAvailable => Catalog_.IsAvailable(Guid_);

    public override Apus.Resource.Resource Resource
    {
        get
        {
            if (!IsAvailable)
                throw new InvalidOperationException("");
            return Catalog_[Guid_];
        }
    }

    public override Descriptor Descriptor => Descriptor_;
}
