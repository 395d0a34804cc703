/*
 * COM-visible entry point that drives catalog building through static caches. InitScheme loads
 * categories and policies into SchemeCache and reports which property types and tag sources they
 * need. MergeData applies object, property and tag changes in parallel. UpdateCatalog then runs
 * static, dynamic and tag grouping in parallel and hands back groups, categories and exclude info.
 * Only a run that ends without error or cancellation commits the caches through
 * OnSuccessfulCatalogUpdate.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using Microsoft.Win32;

using Utilities;
using Serilog;
using CalbeVex.Actions;

namespace CalbeVex
{
    [ComVisible(true)]
    [Guid("30007D04-B23C-4341-A83A-43877EDA08D0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Catalogizer : ICatalogizer
    {
        public const string const_NA = "";

        /// <summary>
        /// Returns an empty string for a valid script and one of two fixed messages otherwise, so
        /// validator details never reach the caller.
        /// </summary>
        public string ValidateScript(string script)
        {
            try
            {
                // Any non-empty result from the validator counts as an invalid expression, and its
                // text is not passed back to the caller.
                // The validator is this part's own CalbeVex.Validator (013 has none).
                if (Validator.ValidateScript(script).Length > 0)
                {
                    return "Grouping expression is incorrect";
                }
                else return String.Empty;
            }
            catch(Exception)
            {
                return "Script validation failed";
            }
        }

        /// <summary>
        /// Rebuilds the dictionary through Props.GetProps on every access rather than caching it.
        /// </summary>
        public static Dictionary<VIPropType, ScriptUtils.Compiler.PropInfo> PropsDisplay { get { return CalbeVex.Props.GetProps(); } }


        /// <summary>
        /// Builds the log path from CommonApplicationData plus fixed Logs and Monitor folders,
        /// ending in CalbeVex.log. It runs on every InitScheme call.
        /// </summary>
        public static void InitLog()
        {
            string commonAppFolder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Cyleno", "Cyleno ONE", "Logs");
            // 014's BaseLog (the built copy) has no Init: it logs through Cyleno.StructuredLogging, whose default log
            // is pointed at the Monitor folder here.
            Cyleno.StructuredLogging.LogProvider.SetDefaultConfig(c => c.WriteTo.File(System.IO.Path.Combine(commonAppFolder, "Monitor", "CalbeVex.log")));
        }

        /// <summary>
        /// Polls with a zero timeout, so it never blocks. A null handle means cancellation is not
        /// supported.
        /// </summary>
        public static void ThrowIfCancelled(WaitHandle cancelWaitHandle)
        {
            if (cancelWaitHandle != null)
            {
                bool cancelled = cancelWaitHandle.WaitOne(0);
                if (cancelled)
                {
                    throw new OperationCanceledException();
                }
            }
        }

        /// <summary>
        /// Wraps a handle passed in from native code. ownsHandle is false, so disposing this
        /// wrapper does not close the native handle, which the caller still owns.
        /// </summary>
        public class NativeWaitHandle : WaitHandle
        {
            public NativeWaitHandle(IntPtr nativeHandle)
            {
                this.SafeWaitHandle = new Microsoft.Win32.SafeHandles.SafeWaitHandle(nativeHandle, false);
            }
        };

        /// <summary>
        /// Must run before MergeData and UpdateCatalog, because it sets the static scheme state and
        /// compiler that they read.
        /// </summary>
        public void InitScheme(IInitSchemeInData inData, IInitSchemeOutData outData)
        {
            InitLog();
            BaseLog.WriteInfo("Initing scheme");
            // filling cache
            SchemeCache.Policies = inData.Policies;
            SchemeCache.Categories = inData.Categories;
            SchemeCache.UseOuterTags = inData.UseOuterTags;
            SchemeCache.UseCsvTags = inData.UseCsvTags;
            Props.InitCompiler();
            // The compiler is initialized before the cache is built, so the cache can work out the
            // used property types that are copied out below.
            SchemeCache.InitCache();
            // fill out data
            outData.UsedPropTypes = SchemeCache.UsedPropTypes;
            outData.VwTagsUsed = SchemeCache.VwTagsUsed;
            outData.VwCustomAttributesUsed = SchemeCache.VwCustomAttributesUsed;
            outData.HvCustomPropertiesUsed = SchemeCache.HvCustomPropertiesUsed;
        }

        public void MergeData(IMergeDataInData inData)
        {
            BaseLog.WriteInfo("Merging data");
            // All six merges run at once, and each tag merge also receives ObjectsChanges, so the
            // object change set is shared read input across all the parallel merges.
            Parallel.Invoke(
                () => { ObjectsCache.MergeObjectsChanges(inData.ObjectsChanges); },
                () => { PropertiesCache.MergePropertiesChanges(inData.PropertiesChanges, inData.ObjectsChanges); },
                () => { TagsCache.MergeVwTags(inData.VwTagsChanges, inData.ObjectsChanges); },
                () => { TagsCache.MergeHvCustomProperties(inData.HvCustomPropertiesChanges, inData.ObjectsChanges); },
                () => { TagsCache.MergeVwCustomAttributes(inData.VwCustomAttributesChanges, inData.ObjectsChanges); },
                () => { TagsCache.MergeCsvTags(inData.CsvTagsChanges, inData.ObjectsChanges); }
                );
            BaseLog.WriteInfo("Changes were merged");
        }

        public void UpdateCatalog(IntPtr intCancelWaitHandle, IUpdateCatalogOutData outData)
        {
            BaseLog.WriteInfo("Updating catalog");
            // A zero pointer gives no handle, so every ThrowIfCancelled check then passes.
            WaitHandle cancelWaitHandle = intCancelWaitHandle.ToInt64() != 0 ? new NativeWaitHandle(intCancelWaitHandle) : null;
            // Preset before the try block, so this value is what the caller sees if anything fails
            // before ProcessExcludes returns.
            outData.ExcludeInfo = "3=0|2=0|15=0|1=0|145=0|167=0";

            try
            {
                ThrowIfCancelled(cancelWaitHandle);
                List<IBvOutGroup> groups = new List<IBvOutGroup>();

                StaticCategoriesProcessor staticProcessor = new StaticCategoriesProcessor(cancelWaitHandle);
                // Excludes are computed first and outside the parallel block.
                outData.ExcludeInfo = staticProcessor.ProcessExcludes();
                ThrowIfCancelled(cancelWaitHandle);
                DynamicCategoriesProcessor dynamicProcessor = new DynamicCategoriesProcessor(cancelWaitHandle);
                TagsSorter tagsSorter = new TagsSorter(cancelWaitHandle);

                // The three processors run concurrently and each checks the shared cancel handle.
                // The results are read only after all three have finished.
                Parallel.Invoke(() => { staticProcessor.Process(); },
                    () => { dynamicProcessor.Process(); },
                    () => { tagsSorter.Sort(); });

                ThrowIfCancelled(cancelWaitHandle);
                if (staticProcessor.OutGroups != null)
                {
                    groups.AddRange(staticProcessor.OutGroups);
                }
                ThrowIfCancelled(cancelWaitHandle);
                if (dynamicProcessor.OutGroups != null)
                {
                    groups.AddRange(dynamicProcessor.OutGroups);
                }
                ThrowIfCancelled(cancelWaitHandle);
                // Categories come only from the tag sorter. When it produces none,
                // outData.Categories stays unset and its enumerator yields nothing.
                if (tagsSorter.OutCategories != null)
                {
                    outData.Categories = tagsSorter.OutCategories;
                }
                if (tagsSorter.OutGroups != null)
                {
                    groups.AddRange(tagsSorter.OutGroups);
                }
                ThrowIfCancelled(cancelWaitHandle);
                outData.Groups = groups;
                // Runs only after every step above has succeeded, so a cancelled or failed run
                // leaves the caches uncommitted.
                OnSuccessfulCatalogUpdate();
            }
            catch (Exception e)
            {
                // Cancellation returns at once and skips the calculation and forced collection
                // below. Any other error is logged, and then execution continues to them.
                if (e is OperationCanceledException)
                {
                    return;
                }
                BaseLog.WriteError("Top level Error", e);
            }
            ScriptUtils.ConditionChecks.DoCaclculation(); // FnC is 013's ConditionChecks
            BaseLog.WriteInfo("GC - Start");
            // Forces a blocking full collection of every generation after each non-cancelled run.
            GC.Collect(2, GCCollectionMode.Forced);
            BaseLog.WriteInfo("GC - End");
        }

        /// <summary>
        /// Commits each static cache in the order scheme, objects, properties, tags.
        /// </summary>
        void OnSuccessfulCatalogUpdate()
        {
            SchemeCache.OnSuccessfulCatalogUpdate();
            ObjectsCache.OnSuccessfulCatalogUpdate();
            PropertiesCache.OnSuccessfulCatalogUpdate();
            TagsCache.OnSuccessfulCatalogUpdate();
        }
    }
}
