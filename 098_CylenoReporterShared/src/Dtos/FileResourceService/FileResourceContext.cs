/*
 * Holds a file resource's key, scope and physical file name, fixed at construction. Name,
 * extension and display name stay null until SetResourceInfo is called.
 */
using System;

using System.IO;

namespace Cyleno.Reporter.Shared.Dtos.FileResourceService
{
    public class FileResourceContext
    {
        public Guid Key { get; }

        public Guid ResourceScope { get; }

        public string PhysicalFileName { get; }

        public string Name { get; private set; }

        public string FileExtension { get; private set; }

        public string DisplayFileName { get; private set; }

        public FileResourceContext(Guid key, Guid scope, string filename)
        {
            Key = key;
            ResourceScope = scope;
            PhysicalFileName = filename;
        }

        /// <summary>
        /// Splits the given name with Path. For "report.pdf", Name becomes "report", FileExtension
        /// becomes ".pdf" with the dot, and DisplayFileName keeps the whole name.
        /// </summary>
        public void SetResourceInfo(string filename)
        {
            Name = Path.GetFileNameWithoutExtension(filename);
            FileExtension = Path.GetExtension(filename);
            DisplayFileName = filename;
        }
    }
}
