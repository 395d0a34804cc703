// PerfHelper/Service.cs imports this namespace and takes no type from it (its NativeCancellationTokenAdapter is
// MelneRio.Net's).
namespace CylenoNet.EndpointInterceptor { }
