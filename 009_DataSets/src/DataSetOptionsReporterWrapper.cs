/*
 * Exposes report options kept inside a DataSetVi as plain properties. Each getter and setter
 * passes the wrapped dataset to the matching DataSetOptions read or write call, so the wrapper
 * keeps no option values of its own beyond the dataset reference. Because of this, a change made
 * to the same dataset elsewhere shows up on the next read.
 */
using System;

namespace DataSets
{
    using DataSetLib.DataSetModels;

    public class DataSetOptionsReporterWrapper
    {
        public DataSetVi DsVi { get; }

        public DataSetOptionsReporterWrapper(DataSetVi dsVi)
        {
            DsVi = dsVi;
        }
        // The properties which we need to export.

        public bool ShowVMs
        {
            get { return DataSetOptions.GetShowVmFromDatatable(DsVi); }
            set { DataSetOptions.ShowVmToDatatable(DsVi, value); }
        }

        public bool UseCallouts
        {
            get { return DataSetOptions.GetUseCalloutsFromDatatable(DsVi); }
            set { DataSetOptions.UseCalloutsToDatatable(DsVi, value); }
        }

        public bool ShowLocalStorages
        {
            get { return DataSetOptions.GetShowLocalStoragesFromDatatable(DsVi); }
            set { DataSetOptions.ShowLocalStoragesToDatatable(DsVi, value); }
        }

        public int VisioPaperSize
        {
            get { return DataSetOptions.GetVisioPaperSizeFromDatatable(DsVi); }
            set { DataSetOptions.VisioPaperSizeToDatatable(DsVi, value); }
        }

        public string ReportsCaption
        {
            get
            {
                string caption = DataSetOptions.GetReportCaptionFromDatatable(DsVi);

                // A null or empty stored caption falls back to a fixed default text, so readers
                // never get an empty caption, even after an empty one has been written.
                return !String.IsNullOrEmpty(caption) ? caption : "Cyleno ONE Reporter";
            }
            set { DataSetOptions.ReportCaptionToDatatable(DsVi, value); }
        }

        public bool IsFreeEdition
        {
            get { return DataSetOptions.GetFreeEditionFromDatatable(DsVi); }
            set { DataSetOptions.FreeEditionToDatatable(DsVi, value); }
        }

        /// <summary>
        /// Fixed value that is not stored in the dataset and has no setter.
        /// </summary>
        public string SeparatingString => ";";

        public DataSetClassifiedDataBanner ClassifiedDataBanner => DataSetOptions.GetDataSetClassifiedDataBannerSettings(DsVi);
    }
}
