using System;
using System.Data;
using Cyleno.Reporter.Shared.Models;
using DataSets;
using DBReporter.DataAdapters;
using DBReporter.DataObjects;
using DBReporter.DataObjects.BusinessView;
using Microsoft.ReportingServices.RdlObjectModel;
using Xunit;

namespace Retriever.Tests
{
    public class DBReporterTests
    {
        // A stored-procedure wrapper names its procedure, declares typed parameters (plus the
        // return value) that start as SQL NULL, and its setters fill them, all without a connection.
        [Fact]
        public void WrapperBuildsTypedStoredProcedureCommand()
        {
            using var cmd = new SetTaskStatus();

            Assert.Equal(CommandType.StoredProcedure, cmd.Command.CommandType);
            Assert.Equal("reporter.SetTaskStatus", cmd.Command.CommandText);
            Assert.Null(cmd.Command.Connection);
            Assert.Equal(ParameterDirection.ReturnValue, cmd.Command.Parameters["@RETURN_VALUE"].Direction);
            Assert.Equal(DbType.Int32, cmd.Command.Parameters["@TaskID"].DbType);
            Assert.Equal(DbType.Byte, cmd.Command.Parameters["@TaskStatus"].DbType);
            Assert.Equal(DBNull.Value, cmd.Command.Parameters["@TaskID"].Value);

            cmd.TaskStatus = (byte)global::DBCommon.TaskStatus.Rollback;

            Assert.Equal((byte)1, cmd.Command.Parameters["@TaskStatus"].Value);
            Assert.Equal(DBNull.Value, cmd.Command.Parameters["@TaskID"].Value);
        }

        // RDL sizes are parsed with their unit, converted, summed in the left unit and written back.
        [Fact]
        public void ReportSizeConvertsSumsAndWritesRdlText()
        {
            var width = new ReportSize("1in").ChangeType(SizeTypes.Cm) + new ReportSize("10mm");

            Assert.Equal("3.54cm", width.ToString());
            Assert.True(new ReportSize("8.5in") > new ReportSize("21cm"));
            Assert.Throws<FormatException>(() => new ReportSize("12px"));
        }

        // A host made with its types gets a categorization request for a partition it has no value in.
        [Fact]
        public void HostWithoutCategoryGetsSetRequest()
        {
            var host = new PartitionCommonObject(7, VIObjectType.HostSystem, VIObjectType.HostSystem);
            host.SetPartitionElement(new PartitionObjectElement<string>(2));
            var requests = new dsIncomingRequests.IncomingRequestsDataTable();

            host.CreateIncomingRequests(requests);

            var request = Assert.Single(requests);
            Assert.Equal(7, request.Object);
            Assert.Equal(2, request.Partition);
        }
    }
}
