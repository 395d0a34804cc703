/*
 * Keeps one process-wide class pool; registering a class item adds it to that pool and returns the
 * item's own Id.
 */
using System;
using System.Text.Json;

using MelneRio.Collector.Foundation.Facade;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Interfaces;

namespace MelneRio.Collector.Metrics.Core;

public static class ClassInfo
{
    public static ClassPool Pool { get; } = new();

    public static Guid RegisterClass(ClassItem cls)
    {
        Pool.AddItem(cls);

        return cls.Id;
    }
}
