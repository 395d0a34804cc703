using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Permissions;

namespace Cyleno.Reporter.Service.Utilities
{
    /// <summary>
    /// The report folders (not deleted) read once, to give the path of a folder as its user sees it: the
    /// names from the top folder down, joined with "/". A folder of another user ends the path above it,
    /// so a user's path starts at the first folder the user may see.
    /// </summary>
    public sealed class FolderTree
    {
        private readonly Dictionary<int, (string Name, int? ParentId, int? UserId)> _folders;

        private FolderTree(Dictionary<int, (string, int?, int?)> folders)
        {
            _folders = folders;
        }

        public static async Task<FolderTree> Create(ReporterDbContext context)
        {
            var folders = await context.RsFolders.AsNoTracking()
                .Where(f => f.Deleted == null)
                .Select(f => new { f.Id, f.Name, f.ParentId, f.UserId })
                .ToDictionaryAsync(f => f.Id, f => (f.Name, f.ParentId, f.UserId));
            return new FolderTree(folders);
        }

        /// <summary>
        /// An unknown folder gives an empty path.
        /// </summary>
        public string GetFolderPath(int folderId, UserPermissionContext userContext)
        {
            var names = new List<string>();
            var seen = new HashSet<int>();
            for (int? id = folderId; id is { } current && seen.Add(current) && _folders.TryGetValue(current, out var folder); id = folder.ParentId)
            {
                if (folder.UserId != null && folder.UserId != userContext.Id && !userContext.IsNormalUser)
                {
                    break;
                }

                names.Insert(0, folder.Name);
            }

            return string.Join("/", names);
        }
    }
}
