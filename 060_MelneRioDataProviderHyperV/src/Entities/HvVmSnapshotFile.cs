/*
 * Plain mutable record of one snapshot file's path and byte size, settable after construction so
 * cache code can update a size in place.
 */
using MelneRio.DataProvider.Api.EntityInterfaces.HyperV;

namespace MelneRio.DataProvider.HyperV.Entities
{
   internal class HvVmSnapshotFile : IHvVmSnapshotFile
    {
        public HvVmSnapshotFile()
        {
        }

        public HvVmSnapshotFile(string path, ulong fileSize)
        {
            Path = path;
            FileSize = fileSize;
        }

        public string Path
        {
            get;
            set;
        }

        public ulong FileSize
        {
            get;
            set;
        }
    }
}
