/*
 * Creates an IProcessJob for the given job name.
 */
namespace MelneRio.Agent.Core;

public interface IProcessJobFactory
{
    IProcessJob MakeJob(string jobName);
}
