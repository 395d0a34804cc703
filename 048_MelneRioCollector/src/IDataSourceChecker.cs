/*
 * A checker with a read-only key that can be started and stopped.
 */
using System;

namespace MelneRio.Collector;

public interface IDataSourceChecker
{
    String Key { get; }

    void Start();
    void Stop();
}
