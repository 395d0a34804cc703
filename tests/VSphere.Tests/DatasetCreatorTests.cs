namespace VSphere.Tests
{
    using System.Linq;
    using DataSetLib.DataSetModels;
    using DataSets;
    using Xunit;

    /// <summary>
    /// The typed VI data set (009's DataSetVi) as DataSetCreator fills it.
    /// </summary>
    public class DatasetCreatorTests
    {
        [Fact]
        public void DataSetCreator_FillsTypedRows_AndRefusesRepeats()
        {
            var creator = new DataSetCreator();
            Assert.True(creator.AddObject("host-11", "HostSystem", "esx01.lab.test"));
            Assert.True(creator.AddObject("vm-21", "VirtualMachine", "web-01"));
            Assert.False(creator.AddObject("host-11", "HostSystem", "other"));

            Assert.True(creator.AddProperty("host-11", 1, "Name", "esx01.lab.test", true));
            // Same object and same property ID 1 again is refused, even though the label differs
            // only in case.
            Assert.False(creator.AddProperty("host-11", 1, "name", "esx01.lab.test", true));
            // A property with an empty value is refused.
            Assert.False(creator.AddProperty("host-11", 2, "Empty", "", false));
            // A property of an object the set lacks breaks the objects-properties relation.
            Assert.False(creator.AddProperty("vm-99", 1, "Name", "lost", false));
            Assert.True(creator.AddConnector("host-11", "vm-21", "Host_VM"));

            DataSetVi ds = creator.DataSet;
            DataSetVi.DataTableObjectsRow host = ds.DataTableObjects.FindByKey("host-11");
            Assert.Equal(("HostSystem", "esx01.lab.test"), (host.Type, host.Value));
            DataSetVi.DataTablePropertiesRow prop = Assert.Single(host.GetDataTablePropertiesRows());
            // The row ID is "Property_" plus the property ID, so property 1 gives "Property_1".
            Assert.Equal(("Property_1", "Name", 1, true), (prop.ID, prop.Label, prop.PropertyID, prop.ShowInCallout));
            // No property key was passed, so PropKey stays null.
            Assert.True(prop.IsPropKeyNull());
            DataSetVi.DataTableConnectorsRow conn = Assert.Single(ds.DataTableConnectors);
            Assert.Equal(("host-11", "vm-21", "Host_VM"), (conn.Key, conn.ChildKey, conn.Type));
        }

        [Fact]
        public void DataSet_KeepsBannerSettings_AndCustomReportInfo()
        {
            var ds = new DataSetVi();
            DataSetOptions.AddDataSetClassifiedDataBannerSettings(ds, new DataSetClassifiedDataBanner(true, "#FF0000", "Confidential"));
            DataSetClassifiedDataBanner banner = DataSetOptions.GetDataSetClassifiedDataBannerSettings(ds);
            Assert.Equal((true, "#FF0000", "Confidential"), (banner.EnabledSensitiveContentBanner, banner.SensitiveContentBannerColor, banner.SensitiveContentBannerText));
            // A data set that never had banner settings reads back as disabled.
            Assert.False(DataSetOptions.GetDataSetClassifiedDataBannerSettings(new DataSetVi()).EnabledSensitiveContentBanner);

            DataSetOptions.WriteCustomReportInfo(ds, "r1", 2, 10, null);
            // The null last argument is stored as an empty Name, not as null.
            Assert.Equal("", ds.DataTableExtends.Single().Name);
            // A second report info under "r1" breaks the table's constraint, so each report is
            // written once.
            Assert.Throws<System.Data.ConstraintException>(() => DataSetOptions.WriteCustomReportInfo(ds, "r1", 3, 11, "x"));
        }

        // A .vmr holding the Visio permissions report (the report viewer reads its type this way).
        [Fact]
        public void VisioPermissionsReport_IsAVisioReport()
        {
            var ds = new DataSetVi();
            DataSetOptions.VisioPermissionsReportToDataSet(ds);
            Assert.Equal(DataSetOptions.VisioReportGuid, DataSetOptions.GetReportType(ds, DataSetOptions.VisioReportPermissionsId));
        }

        /// <summary>
        /// Units are binary: "1.5 KB" is 1.5 × 1024 = 1536 bytes, "2 GB" is 2 &lt;&lt; 30 =
        /// 2,147,483,648 bytes, and a bare number is already bytes.
        /// </summary>
        [Theory]
        [InlineData("512", 512L)]
        [InlineData("1.5 KB", 1536L)]
        [InlineData("2 GB", 2L << 30)]
        public void SizeText_IsReadAsBytes(string text, long bytes)
        {
            Assert.True(TypifiedColumnsUtils.GetBytesFromSizeString(text, out long result));
            Assert.Equal(bytes, result);
            // An unknown unit makes the parse fail instead of guessing a size.
            Assert.False(TypifiedColumnsUtils.GetBytesFromSizeString("2 XB", out _));
        }
    }
}
