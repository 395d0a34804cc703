/*
 * Installs the extension packs found in a folder. LoadPacksFromFolder wraps each top-level .pkg
 * file in a PackContainer. InstallPacksFromFolder then walks the types in _installOrder, sorts
 * each type's packs by InstallOrder and passes each pack to InstallPack, which picks a
 * type-specific manager and awaits its save. Errors other than UI exceptions reach the caller as
 * ExtPackInstallException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Cyleno.Reporter.PackInstaller.Managers;
using Cyleno.Reporter.PackInstaller.Models.PackModels;
using SelvoVio;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.StructuredLogging;
using Serilog;


namespace Cyleno.Reporter.PackInstaller
{
    /// <summary>
    /// Class for installing report packs
    /// </summary>
    public class PackInstaller
    {
        /// <summary>
        /// Types install in this sequence, with resource and vulnerability packs first and sample
        /// packs last. A pack whose ExtModuleType is not listed here is loaded and disposed but
        /// never installed.
        /// </summary>
        private readonly ExtensionModuleType[] _installOrder = {
            ExtensionModuleType.ResourcePack,
            ExtensionModuleType.VulnerabilityPack,
            ExtensionModuleType.ReportPack,
            ExtensionModuleType.WidgetPack,
            ExtensionModuleType.SamplePack,
        };

        #region Public

        /// <summary>
        /// Returns true once any pack installs, and false when no pack of a listed type was found.
        /// With deleteFiles set, each pack's file is removed right after that pack installs, so a
        /// failure leaves the files of the packs after it in place.
        /// </summary>
        public async Task<bool> InstallPacksFromFolder(string path, bool deleteFiles)
        {
            using var _ = Log.Operation($"Installing report packs in folder '{path}'");

            bool packFound = false;
            // This call sits outside the try, so a missing folder or a load error propagates
            // without the console error line or the extra wrapping below.
            var packs = LoadPacksFromFolder(path);
            try
            {
                foreach (var moduleType in _installOrder)
                {
                    // Non-negative InstallOrder values come first in ascending order, then
                    // negative ones by absolute value. For orders 3, -1, 0 and -5 the sequence is
                    // 0, 3, -1, -5.
                    foreach (var pack in packs.Where(p => p.ExtModuleType == moduleType)
                        .OrderBy(x => x.InstallOrder < 0 ? 1 : 0).ThenBy(x => x.InstallOrder >= 0 ? x.InstallOrder : -x.InstallOrder))
                    {
                        Console.Write($"Installing {moduleType} \"{pack.FileName}\" ... ");
                        await InstallPack(pack);
                        packFound = true;
                        Console.WriteLine("Finished");
                        if (deleteFiles)
                        {
                            Log.Info($"Deleting report pack file [{pack.FileName}]");
                            pack.Dispose();
                            packs.Remove(pack);
                            Log.SuppressException(() =>
                            {
                                // The read-only flag is cleared first because FileInfo.Delete
                                // throws on a read-only file.
                                var packFile = new FileInfo(pack.FullFileName) { IsReadOnly = false };
                                packFile.Delete();
                            });
                        }
                    }
                }

                return packFound;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                // UI exceptions pass through unchanged, and anything else is wrapped so callers
                // see a single exception type.
                if (ex.IsUiException())
                    throw;

                throw new ExtPackInstallException(ex);
            }
            finally
            {
                // Disposes the containers still in the list, whether the loop finished or threw.
                foreach (PackContainer packContainer in packs)
                    packContainer.Dispose();
            }
        }

        #endregion

        #region Private

        private static readonly ILogger Log = LogProvider.GetLogger();

        private async Task InstallPack(PackContainer pack)
        {
            if (pack == null)
                throw new ArgumentNullException(nameof(pack));

            using var operation = Log.Operation($"Installing {pack.ExtModuleType} Path: \"{pack.FileName}\"");

            try
            {
                var retryCommandTimeout = ReporterSettings.SqlCommandTimeout;

                switch (pack.ExtModuleType)
                {
                    case ExtensionModuleType.ReportPack:
                        // Each pack gets its own manager, which is disposed as soon as its save
                        // call completes.
                        using (var installer = new ReportPackInstallManager())
                            await installer.SaveReportPack(pack, retryCommandTimeout);
                        break;
                    case ExtensionModuleType.WidgetPack:
                        using (var installer = new WidgetPackInstallManager())
                            await installer.SaveWidgetPack(pack, retryCommandTimeout);
                        break;
                    case ExtensionModuleType.SamplePack:
                        using (var installer = new SamplePackInstallManager())
                            await installer.SaveSamplePack(pack, retryCommandTimeout);
                        break;
                    // Vulnerability packs share the resource-pack manager and its save path.
                    case ExtensionModuleType.VulnerabilityPack:
                    case ExtensionModuleType.ResourcePack:
                        using (var installer = new ResourcePackInstallManager())
                            await installer.SaveResourcePack(pack, retryCommandTimeout);
                        break;
                    default:
                        throw new ArgumentException($"Unknown report pack type: {pack.ExtModuleType}", nameof(pack.ExtModuleType));
                }
                operation.FinishOperationText += " Finished";
            }
            catch (Exception e)
            {
                operation.FinishOperationText += " Installation failed";
                Log.Error(e, $"{pack.ExtModuleType} installation failed");
                if (e.IsUiException())
                    throw;

                // Non-UI errors are wrapped with the pack type and file name so the caller can
                // tell which pack failed.
                throw new ExtPackInstallException($"Failed to install {pack.ExtModuleType} \"{pack.FileName}\"", e);
            }

        }

        /// <summary>
        /// Only .pkg files in the folder itself become containers, but the .vsentry search includes
        /// subfolders and every container receives that whole list.
        /// </summary>
        private List<PackContainer> LoadPacksFromFolder(string path)
        {
            var pkgFiles = Directory.GetFiles(path, "*.pkg", SearchOption.TopDirectoryOnly);
            var entryFiles = Directory.GetFiles(path, "*.vsentry", SearchOption.AllDirectories);

            var list = new List<PackContainer>();

            try
            {
                foreach (var filePath in pkgFiles)
                    list.Add(new PackContainer(filePath, entryFiles));

                return list;
            }
            catch (Exception ex)
            {
                // If any container fails to build, those already created are disposed before the
                // wrapped error is thrown, so no partial list escapes.
                foreach (var packContainer in list)
                    packContainer.Dispose();

                throw new ExtPackInstallException(ex.Message, ex);
            }
        }


        #endregion

    }
}
