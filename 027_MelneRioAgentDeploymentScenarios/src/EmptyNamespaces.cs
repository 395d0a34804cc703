// Namespaces that files of this part name in using directives but take no type from; they are declared nowhere
// else, so they are declared here, empty.
namespace MelneRio.Agent.Deployment.Scenarios.Primitives { }
namespace MelneRio.Agent.Deployment.Common.Builder.DeployTasks.Download { }
namespace MelneRio.Agent.Deployment.Common.Builder.DeployTasks.Common.GetFile { }
namespace MelneRio.Agent.Deployment.Common.Builder.DeployTasks.Common.MainMsi { }
namespace MelneRio.Agent.Deployment.Common.Builder.DeployTasks.Communication { }
namespace Cyleno.Deployment.Implementation.DeploymentTransport.Transport.Deploy { }
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys.TaskParameterKeys { }
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys.TaskStoreKeys { }
namespace CylenoSentry.Sdk { }
namespace CylenoSentry.Sdk.Indexing { }
namespace CylenoSentry.Sdk.Loggers { }
