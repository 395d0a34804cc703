using Xunit;

// Several test classes start the agent (043), its satellites and the host as processes from the same output folders
// and ports, so the classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
