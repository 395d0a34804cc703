namespace Cyleno.Retriever.vCloud.Properties
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Cyleno.Retriever.vCloud.Properties.Resources", typeof(Resources).Assembly);
                }

                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string RetrieveingNetworkPools
        {
            get { return ResourceManager.GetString("RetrieveingNetworkPools", resourceCulture); }
        }

        internal static string RetrievingCatalogItems
        {
            get { return ResourceManager.GetString("RetrievingCatalogItems", resourceCulture); }
        }

        internal static string RetrievingOrganizations
        {
            get { return ResourceManager.GetString("RetrievingOrganizations", resourceCulture); }
        }

        internal static string RetrievingOrgCatalogs
        {
            get { return ResourceManager.GetString("RetrievingOrgCatalogs", resourceCulture); }
        }

        internal static string RetrievingOrgUsers
        {
            get { return ResourceManager.GetString("RetrievingOrgUsers", resourceCulture); }
        }

        internal static string RetrievingOrgVDCs
        {
            get { return ResourceManager.GetString("RetrievingOrgVDCs", resourceCulture); }
        }

        internal static string RetrievingProvVDCs
        {
            get { return ResourceManager.GetString("RetrievingProvVDCs", resourceCulture); }
        }

        internal static string RetrievingTemplateVMs
        {
            get { return ResourceManager.GetString("RetrievingTemplateVMs", resourceCulture); }
        }

        internal static string RetrievingVApps
        {
            get { return ResourceManager.GetString("RetrievingVApps", resourceCulture); }
        }

        internal static string RetrievingVCD
        {
            get { return ResourceManager.GetString("RetrievingVCD", resourceCulture); }
        }

        internal static string RetrievingVCenters
        {
            get { return ResourceManager.GetString("RetrievingVCenters", resourceCulture); }
        }

        internal static string RetrievingVMs
        {
            get { return ResourceManager.GetString("RetrievingVMs", resourceCulture); }
        }
    }
}
