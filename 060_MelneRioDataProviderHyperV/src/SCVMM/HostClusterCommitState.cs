/*
 * Three-value commit state of a host cluster: OK, Over or Unknown.
 */
namespace MelneRio.DataProvider.HyperV.SCVMM
{
   internal enum HostClusterCommitState
   {
      OK = 0,
      Over = 1,
      Unknown = 2,
   }
}
