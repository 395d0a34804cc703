// Stand-in for the updater REST API: the installed packages, one file each in a folder, named <name>_<version>[-<release>][_<arch>].<ext>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace UpdaterApiStandIn
{
    public sealed record Package(Guid Id, string Name, int Epoch, string Version, string Release, long SizeBytes, string File)
    {
        public string Value => (Epoch > 0 ? Epoch + ":" : "") + Version + (Release.Length > 0 ? "-" + Release : "");
    }

    public sealed class PackageFolder
    {
        private readonly object _lock = new();
        private List<Package> _installed = new();

        public PackageFolder(string folder)
        {
            Folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(Folder);
            Collect();
        }

        public string Folder { get; }

        /// <summary>
        /// Reads the folder again; the list answers from the last reading.
        /// </summary>
        public void Collect()
        {
            var packages = Directory.GetFiles(Folder).Select(Parse).Where(p => p != null).OrderBy(p => p.Name).ToList();
            lock (_lock) _installed = packages;
        }

        /// <summary>
        /// Packages whose name matches the pattern (* any text, ? one character); none: all.
        /// </summary>
        public List<Package> List(string pattern)
        {
            lock (_lock)
            {
                if (string.IsNullOrEmpty(pattern)) return _installed.ToList();
                var regex = new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
                return _installed.Where(p => regex.IsMatch(p.Name)).ToList();
            }
        }

        public Package Find(Guid id)
        {
            lock (_lock) return _installed.FirstOrDefault(p => p.Id == id);
        }

        public Package Add(string fileName, Stream content, bool overwrite)
        {
            var path = Path.Combine(Folder, Path.GetFileName(fileName));
            using (var file = new FileStream(path, overwrite ? FileMode.Create : FileMode.CreateNew))
                content.CopyTo(file);
            var package = Parse(path) ?? throw new InvalidDataException($"\"{fileName}\" is not named <name>_<version>");
            Collect();
            return package;
        }

        public void Remove(Package package)
        {
            File.Delete(package.File);
            Collect();
        }

        private static Package Parse(string file)
        {
            var parts = Path.GetFileNameWithoutExtension(file).Split('_');
            if (parts.Length < 2 || parts[0].Length == 0 || parts[1].Length == 0) return null;
            var version = parts[1];
            int epoch = 0;
            var colon = version.IndexOf(':');
            if (colon > 0 && int.TryParse(version[..colon], out epoch)) version = version[(colon + 1)..];
            var dash = version.LastIndexOf('-');
            var release = dash > 0 ? version[(dash + 1)..] : "";
            if (dash > 0) version = version[..dash];
            // The same name keeps its id across versions, as an installed package does.
            var id = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(parts[0])));
            return new Package(id, parts[0], epoch, version, release, new FileInfo(file).Length, file);
        }
    }
}
