/*
 * Process exit codes as unsigned values: zero for success, 1603 for failure.
 */
namespace MelneRio.Analytics.SetupExtension;
public enum ExitCode : uint {
  Success = 0,
  Error = 1603,
}
