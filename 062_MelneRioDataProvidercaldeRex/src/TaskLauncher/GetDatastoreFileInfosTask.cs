/*
 * Wraps a server-side datastore search task and turns its result into plain file records. When the
 * task succeeds, the base class calls convertResult, which maps each search result, one per
 * folder, to a GetDatastoreFileInfosTaskResult, and each file entry in it to a FileInfo, or to a
 * VmDiskFileInfo for disk entries. Each record joins the folder path and file name into a full
 * path and picks a FileType from the entry's server type.
 */
using System;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.caldeRex.PerfHelper;
using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;
using MoRef = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap.MoRef;
using VimApi = Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.TaskLauncher;

internal class GetDatastoreFileInfosTask : Task
{
    private class FileInfo : IFileInfo
    {
        public FileType FileType { get; }

        public long Size { get; }

        public string FullName { get; }

        public string Directory { get; }

        /// <summary>
        /// Example: root "[ds] vm1" and path "vm1.vmx" give FullName "[ds] vm1/vm1.vmx" and
        /// Directory "[ds] vm1". No slash is added after a root ending in a backslash, and only '/'
        /// is searched, so such a path without '/' gets Directory equal to FullName.
        /// </summary>
        public FileInfo(VimApi.FileInfo i_Source, string i_RootPath)
        {
            FullName = i_RootPath;
            if (!i_RootPath.EndsWith("/") && !i_RootPath.EndsWith("\\"))
            {
                FullName += "/";
            }
            FullName += i_Source.path;
            int lastIndexOfSlash = FullName.LastIndexOf('/');
            if (lastIndexOfSlash < 0 || lastIndexOfSlash >= FullName.Length - 1)
            {
                Directory = FullName;
            }
            else
            {
                Directory = FullName.Substring(0, lastIndexOfSlash);
            }
            // Size is 0 when the server sent none.
            Size = (i_Source.fileSizeSpecified ? i_Source.fileSize : 0);
            // The first matching server type sets FileType and returns; the name test below is
            // reached only by entries of none of these types.
            if (i_Source is VimApi.FloppyImageFileInfo)
            {
                FileType = FileType.FloppyImage;
                return;
            }
            if (i_Source is VimApi.FolderFileInfo)
            {
                FileType = FileType.Folder;
                return;
            }
            if (i_Source is VimApi.IsoImageFileInfo)
            {
                FileType = FileType.IsoImage;
                return;
            }
            if (i_Source is VimApi.VmConfigFileInfo)
            {
                FileType = FileType.VmConfig;
                return;
            }
            if (i_Source is VimApi.VmDiskFileInfo)
            {
                FileType = FileType.VmDisk;
                return;
            }
            if (i_Source is VimApi.VmLogFileInfo)
            {
                FileType = FileType.VmLog;
                return;
            }
            if (i_Source is VimApi.VmNvramFileInfo)
            {
                FileType = FileType.VmNvram;
                return;
            }
            if (i_Source is VimApi.VmSnapshotFileInfo)
            {
                FileType = FileType.VmSnapshot;
                return;
            }
            // Plain entries whose name ends in -delta.vmdk, in any case, count as delta disks;
            // disk entries never get here, since VmDiskFileInfo is matched above.
            if (FullName.EndsWith("-delta.vmdk", StringComparison.OrdinalIgnoreCase))
            {
                FileType = FileType.VmDiskDelta;
            }
            else
            {
                FileType = FileType.Undefined;
            }
        }
    }

    private class VmDiskFileInfo : FileInfo, IVmDiskFileInfo, IFileInfo
    {
        public bool HasDeltaExtent { get; }

        public VmDiskFileInfo(VimApi.VmDiskFileInfo i_Source, string i_RootPath)
            : base(i_Source, i_RootPath)
        {
            // True when any extent ends in delta.vmdk, compared without case and with no hyphen
            // required; the loop stops at the first match.
            if (i_Source.diskExtents != null)
            {
                string[] diskExtents = i_Source.diskExtents;
                foreach (string ext in diskExtents)
                {
                    if (ext.EndsWith("delta.vmdk", StringComparison.OrdinalIgnoreCase))
                    {
                        HasDeltaExtent = true;
                        break;
                    }
                }
            }
        }
    }

    private class GetDatastoreFileInfosTaskResult : IGetDatastoreFileInfosTaskResult
    {
        public IMoRef Datastore { get; }

        public string RootPath { get; }

        public IFileInfo[] Files { get; }

        public GetDatastoreFileInfosTaskResult(VimApi.HostDatastoreBrowserSearchResults i_Source)
        {
            Datastore = new MoRef(i_Source.datastore);
            RootPath = i_Source.folderPath;
            // Files keeps the order of the server's entries and is an empty array, never null,
            // when there are none.
            if (i_Source.file != null && i_Source.file.Length > 0)
            {
                int size = i_Source.file.Length;
                Files = new IFileInfo[size];
                for (int i = 0; i < size; i++)
                {
                    if (i_Source.file[i] is VimApi.VmDiskFileInfo)
                    {
                        Files[i] = new VmDiskFileInfo((VimApi.VmDiskFileInfo)i_Source.file[i], RootPath);
                    }
                    else
                    {
                        Files[i] = new FileInfo(i_Source.file[i], RootPath);
                    }
                }
            }
            else
            {
                Files = Array.Empty<IFileInfo>();
            }
        }
    }

    /// <summary>
    /// The task info is read at once, setting state and result.
    /// </summary>
    public GetDatastoreFileInfosTask(ServiceImpl i_Service, Connection i_Connection, IMoRef i_Entity, VimApi.TaskInfo i_Source)
        : base(i_Service, i_Connection, i_Entity, i_Source)
    {
    }

    /// <summary>
    /// Only the reference is known; state stays at the base default until Reload or
    /// WaitForFinished.
    /// </summary>
    public GetDatastoreFileInfosTask(ServiceImpl i_Service, Connection i_Connection, IMoRef i_Entity, VimApi.ManagedObjectReference i_Source)
        : base(i_Service, i_Connection, i_Entity, i_Source)
    {
    }

    /// <summary>
    /// Adds no state of its own beyond the base fields.
    /// </summary>
    protected override void reload(VimApi.TaskInfo i_Source)
    {
    }

    protected override object convertResult(object i_VimResult)
    {
        // Anything but an array of search results, null included, gives a null result.
        if (!(i_VimResult is VimApi.HostDatastoreBrowserSearchResults[] sourceArray))
        {
            return null;
        }
        return Array.ConvertAll(sourceArray, convertResult);
    }

    private static GetDatastoreFileInfosTaskResult convertResult(VimApi.HostDatastoreBrowserSearchResults i_Source)
    {
        return new GetDatastoreFileInfosTaskResult(i_Source);
    }
}
