// Stand-in for a vCloud Director server: the XML documents of the REST API (versions, session, organisation list, admin root, admin organisation and VDC, system settings, errors) built from the data.
using System.Linq;
using System.Xml.Linq;

namespace VCloudStandIn
{
    public sealed class Documents
    {
        public static readonly XNamespace Api = "http://www.evteto.com/vcloud/v1.5";
        public static readonly XNamespace Versions = "http://www.evteto.com/vcloud/versions";
        public static readonly XNamespace Extension = "http://www.evteto.com/vcloud/extension/v1.5";

        private const string MediaPrefix = "application/vnd.evteto.";

        private readonly CloudData _data;
        private readonly string _base;

        /// <param name="baseUrl">scheme://host:port of the request, so hrefs point back at this server</param>
        public Documents(CloudData data, string baseUrl)
        {
            _data = data;
            _base = baseUrl;
        }

        public string Href(string path) => _base + path;

        public string AdminOrgHref(Org org) => Href("/api/admin/org/" + org.Id);
        public string OrgHref(Org org) => Href("/api/org/" + org.Id);
        public string AdminVdcHref(Vdc vdc) => Href("/api/admin/vdc/" + vdc.Id);
        public string VdcHref(Vdc vdc) => Href("/api/vdc/" + vdc.Id);
        public string VAppHref(VApp vapp) => Href("/api/vApp/vapp-" + vapp.Id);
        public string VmHref(Vm vm) => Href("/api/vApp/vm-" + vm.Id);
        public string ProviderVdcHref(string id) => Href("/api/admin/providervdc/" + id);
        public string VirtualCenterHref(string id) => Href("/api/admin/extension/vimServer/" + id);
        public string NetworkPoolHref(string id) => Href("/api/admin/extension/networkPool/" + id);
        public string UserHref(User user) => Href("/api/admin/user/" + user.Org + "-" + user.Name);

        private static XElement Reference(XName name, string href, string type, string entityName) =>
            new XElement(name, new XAttribute("href", href), new XAttribute("type", MediaPrefix + type), new XAttribute("name", entityName));

        private static XElement Link(string rel, string href, string type) =>
            new XElement(Api + "Link", new XAttribute("rel", rel), new XAttribute("href", href), new XAttribute("type", MediaPrefix + type));

        public XDocument SupportedVersions() => new XDocument(
            new XElement(Versions + "SupportedVersions",
                _data.ApiVersions.Select(v => new XElement(Versions + "VersionInfo", new XAttribute("deprecated", "false"),
                    new XElement(Versions + "Version", v),
                    new XElement(Versions + "LoginUrl", Href("/api/sessions"))))));

        public XDocument Session(User user) => new XDocument(
            new XElement(Api + "Session",
                new XAttribute("href", Href("/api/session")), new XAttribute("type", MediaPrefix + "vcloud.session+xml"),
                new XAttribute("user", user.Name), new XAttribute("org", user.Org),
                Link("down", Href("/api/org"), "vcloud.orgList+xml")));

        /// <summary>
        /// The organisations the session's user sees: all of them for the System organisation, else its own.
        /// </summary>
        public XDocument OrgList(Org sessionOrg) => new XDocument(
            new XElement(Api + "OrgList", new XAttribute("href", Href("/api/org")), new XAttribute("type", MediaPrefix + "vcloud.orgList+xml"),
                _data.Orgs.Where(o => sessionOrg == _data.SystemOrg || o == sessionOrg)
                    .Select(o => Reference(Api + "Org", OrgHref(o), "vcloud.org+xml", o.Name))));

        public XDocument AdminRoot() => new XDocument(
            new XElement(Api + "VCloud", new XAttribute("href", Href("/api/admin")), new XAttribute("type", MediaPrefix + "admin.vcloud+xml"),
                new XAttribute("name", "vCloud"),
                Link("down", AdminOrgHref(_data.SystemOrg), "admin.systemOrganization+xml"),
                new XElement(Api + "OrganizationReferences",
                    _data.Orgs.Select(o => Reference(Api + "OrganizationReference", AdminOrgHref(o), "admin.organization+xml", o.Name)))));

        public XDocument AdminOrg(Org org)
        {
            var ldap = new XElement(Api + "OrgLdapSettings", new XElement(Api + "OrgLdapMode", org.LdapMode));
            if (org.CustomUsersOu != null)
                ldap.Add(new XElement(Api + "CustomUsersOu", org.CustomUsersOu));
            return new XDocument(
                new XElement(Api + "AdminOrg", new XAttribute("href", AdminOrgHref(org)), new XAttribute("type", MediaPrefix + "admin.organization+xml"),
                    new XAttribute("name", org.Name), new XAttribute("id", "urn:vcloud:org:" + org.Id),
                    new XElement(Api + "FullName", org.Name),
                    new XElement(Api + "IsEnabled", org.IsEnabled ? "true" : "false"),
                    new XElement(Api + "Settings", ldap),
                    new XElement(Api + "Vdcs", org.Vdcs.Select(v => Reference(Api + "Vdc", AdminVdcHref(v), "admin.vdc+xml", v.Name)))));
        }

        public XDocument AdminVdc(Vdc vdc) => new XDocument(
            new XElement(Api + "AdminVdc", new XAttribute("href", AdminVdcHref(vdc)), new XAttribute("type", MediaPrefix + "admin.vdc+xml"),
                new XAttribute("name", vdc.Name), new XAttribute("id", "urn:vcloud:vdc:" + vdc.Id),
                new XElement(Api + "UsedNetworkCount", vdc.Networks)));

        public XDocument SystemSettings()
        {
            var ldap = new XElement(Extension + "LdapSettings");
            if (_data.Ldap.SearchBase != null)
                ldap.Add(new XElement(Extension + "SearchBase", _data.Ldap.SearchBase));
            if (_data.Ldap.ConnectorType != null)
                ldap.Add(new XElement(Extension + "ConnectorType", _data.Ldap.ConnectorType));
            return new XDocument(
                new XElement(Extension + "SystemSettings", new XAttribute("href", Href("/api/admin/extension/settings")),
                    new XAttribute("type", MediaPrefix + "admin.systemSettings+xml"), ldap));
        }

        public static XDocument Error(int status, string minorCode, string message) => new XDocument(
            new XElement(Api + "Error", new XAttribute("majorErrorCode", status), new XAttribute("minorErrorCode", minorCode),
                new XAttribute("message", message)));
    }
}
