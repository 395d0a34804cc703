using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Cyleno.Reporter.PackInstaller.Models.PackModels;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.DataSources;
using Xunit;

namespace Reporter.Tests;

// 090's installer facade and its install managers are not in the build (see its csproj); what it
// holds is the pack manifest schema with its defaults and fallbacks.
public class PackInstallerTests
{
	/// <summary>
	/// The cast fails at once if the root element yields another type.
	/// </summary>
	private static T Parse<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml))!;

	[Fact]
	public void Pack_manifests_parse_with_their_defaults_and_fallbacks_and_reject_unknown_data_source_types()
	{
		var pack = Parse<ReportPackModel>("""
			<ReportPack Name="Backup reports" UID="6a1f0c62-0d3b-4a57-9a4e-2f1f3c9d7b10" Version="3" Infrastructure="Vbr" Visible="false">
			  <Description>Reports on backup jobs</Description>
			  <Reports>
			    <Report Name="JobStatus" DisplayName="Job status" ObjectType="5">
			      <Parameters>
			        <Parameter SPParamName="@Period" Type="Interval">
			          7 </Parameter>
			        <Parameter ParamName="Scope" SPParamName="@Scope" Visible="false" />
			      </Parameters>
			      <DataSources>
			        <DataSource DataSourceName="jobs" DataSourceType="StoredProcedureBackupTree" />
			      </DataSources>
			      <LicenseRestrictions>Enterprise</LicenseRestrictions>
			    </Report>
			    <Report Name="Plain" />
			  </Reports>
			</ReportPack>
			""");

		// The pack's kind, visibility, basic and built-in flags, infrastructure and version,
		// checked together.
		Assert.Equal((ExtensionModuleType.ReportPack, false, true, false, InfrastructureType.Vbr, 3), (pack.ModuleType, pack.Visible, pack.IsBasic, pack.IsBuiltIn, pack.Infrastructure, pack.Version));
		var (report, plain) = (pack.ReportTemplates[0], pack.ReportTemplates[1]);
		Assert.Equal(((byte?)5, "Enterprise"), (report.ObjectType, report.LicenseRestrictions));
		// An absent ObjectType stays null, and absent restrictions become an empty string.
		Assert.Equal(((byte?)null, ""), (plain.ObjectType, plain.LicenseRestrictions));
		Assert.Empty(plain.ReportTemplateParameters);
		Assert.Equal([("@Period", "7", true), ("Scope", "", false)], report.ReportTemplateParameters.Select(p => (p.Name, p.DefaultValue, p.IsVisible)));
		Assert.Equal(DataSourceType.StoredProcedureBackupTree, report.ReportTemplateDataSources.Single().Type);

		// A report without an object type is written back without the attribute.
		var written = new StringWriter();
		new XmlSerializer(typeof(ReportPackModel)).Serialize(written, pack);
		Assert.Equal([(byte?)5, null], Parse<ReportPackModel>(written.ToString()).ReportTemplates.Select(r => r.ObjectType));

		// A module type in the manifest wins over the pack kind's own.
		Assert.Equal(ExtensionModuleType.VulnerabilityPack, Parse<ResourcePackModel>("""<ResourcePack Name="CVE" ModuleType="VulnerabilityPack" />""").ModuleType);

		// XmlSerializer reports a data source type outside the enum as InvalidOperationException.
		Assert.Throws<InvalidOperationException>(() => Parse<ReportPackModel>("""
			<ReportPack Name="Bad"><Reports><Report Name="R"><DataSources><DataSource DataSourceType="Excel" /></DataSources></Report></Reports></ReportPack>
			"""));
	}
}
