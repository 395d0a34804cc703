using System;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Links a dashboard image to a resource library entry. There is no ID here.
    /// </summary>
    public class DashboardImageRow
    {
        private int _resourceLibrary;
        /// <summary>
        /// Description: Resource library with image data
        /// System name: ResourceLibrary
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int ResourceLibrary
        {
            get { return _resourceLibrary; }
            set { _resourceLibrary = value; }
        }

        /// <summary>
        /// The flag marks a custom image, as opposed to a built-in one, as the description says.
        /// </summary>
        private bool _custom;
        /// <summary>
        /// Description: Dashboard image type
        /// System name: Custom
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool Custom
        {
            get { return _custom; }
            set { _custom = value; }
        }

        public DashboardImageRow()
        {
        }

        public DashboardImageRow(int _resourceLibrary, bool _custom)
        {
            this.ResourceLibrary = _resourceLibrary;
            this.Custom = _custom;

        }
    }
}
