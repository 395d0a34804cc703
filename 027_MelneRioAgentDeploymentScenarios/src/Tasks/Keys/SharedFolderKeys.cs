/*
 * Store key names for a shared folder's name, subdirectory and credentials. Prefix and class name
 * go to the base as two arguments, as in the LogKeys groups.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

internal class SharedFolderKeys : KeySet
{
   public SharedFolderKeys(string prefix) : base(prefix, nameof(SharedFolderKeys))
   {
   }

   public string ShareNameKey => GetKey(nameof(ShareNameKey));

   public string SubDirectoryKey => GetKey(nameof(SubDirectoryKey));

   public string UserNameKey => GetKey(nameof(UserNameKey));

   public string PasswordKey => GetKey(nameof(PasswordKey));

   public string DomainKey => GetKey(nameof(DomainKey));
}
