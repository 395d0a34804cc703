/*
 * Fluent builder for a management query whose setters each return the same interface so calls
 * chain. Context and timeout come from the inherited interfaces, and Execute runs the query to an
 * Apus.Outcome. Each setter matches an EnumerationOptions property of the same name.
 */
using MelneRio.Collector.Foundation.Apus.Fluent;

namespace MelneRio.Collector.Foundation.Apus.Local.Connection.Management;

public interface IConnectionQueryTuning 
  : IConnectionContext<IConnectionQueryTuning>, IConnectionTimeout<IConnectionQueryTuning>, IExecute<Apus.Outcome> {
  IConnectionQueryTuning ReturnImmediately(bool value);
  IConnectionQueryTuning BlockSize(int value);
  IConnectionQueryTuning Rewindable(bool value);
  IConnectionQueryTuning UseAmendedQualifiers(bool value);
  IConnectionQueryTuning EnsureLocatable(bool value);
  IConnectionQueryTuning PrototypeOnly(bool value);
  IConnectionQueryTuning DirectRead(bool value);
  IConnectionQueryTuning EnumerateDeep(bool value);
}
