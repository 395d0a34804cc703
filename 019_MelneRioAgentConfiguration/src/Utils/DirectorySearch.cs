/*
 * Turns a path template into a list of existing directories. The template may be relative and may
 * hold environment variables, and a '*' mask works only in its last segment.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MelneRio.Agent.Configuration.Utils;

public static class DirectorySearch
{
    public static List<string> FindDirectoriesByMask(string basePath, string template)
    {
        var searchDirs = new List<string>();

        var path = Path.GetFullPath(
            Path.Combine(
                (basePath ?? ""),
                Environment.ExpandEnvironmentVariables((template ?? "")
                    .Replace('\\', Path.DirectorySeparatorChar)
                    .Replace('/', Path.DirectorySeparatorChar)
                )));
        
        var objName = Path.GetFileName(path);
        if (objName.Contains('*')) // wildcards mask
        {
            // Example: basePath "/opt" and template "logs/app*" give the path "/opt/logs/app*", so
            // the directories in "/opt/logs" whose names match "app*" are returned; a missing
            // parent or no match yields an empty list.
            var dirPath = Path.GetFullPath(Path.GetDirectoryName(path)!);
            if (Directory.Exists(dirPath))
            {
                searchDirs.AddRange(Directory.GetDirectories(dirPath, objName));
            }
        }
        else if (Directory.Exists(path))
        {
            searchDirs.Add(path);
        }

        return searchDirs;
    }
}
