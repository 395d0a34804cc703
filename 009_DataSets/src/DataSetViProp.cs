using System.Xml.Serialization;

namespace DataSets
{
    /// <summary>
    /// View Model class to display many properties of a Visio component
    /// </summary>
    public partial class DataSetViProp
    {
        /// <summary>
        /// Starts as VINotDefined until a property type is assigned.
        /// </summary>
        private VIPropType mTyp = VIPropType.VINotDefined;
        /// <summary>
        /// Text fields start empty rather than null, so reading them before assignment never yields
        /// null.
        /// </summary>
        private string mReportName = string.Empty;
        private string mReportNameSuffix = string.Empty;
        private string mDisplayName = string.Empty;
        private string mComments = string.Empty;
        /// <summary>
        /// All visibility flags default to false, so a new property shows nowhere until enabled.
        /// </summary>
        private bool mShowInRS = false;
        private bool mShowInChangeManagement = false;
        private bool mShowInVisio = false;
        private bool mIsAggregate = false;
        private string mValueType = string.Empty;
    }
}
