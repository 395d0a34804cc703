namespace BVEditor.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the demo scripts the editor offers.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BVEditor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string bvs_byName => ResourceManager.GetString("bvs_byName");

        internal static string bvs_Several => ResourceManager.GetString("bvs_Several");
    }
}
