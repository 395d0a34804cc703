/*
 * Declares an abstract lookup that maps an id to a Resource and reports whether that id is
 * available.
 */
using System;
using MelneRio.Collector.Foundation.Apus.Resource;

namespace MelneRio.Collector.Foundation.Apus;

public abstract class Catalog
{
    public abstract Resource.Resource this[Object id] { get; }

    public abstract Boolean IsAvailable(Object id);
}
