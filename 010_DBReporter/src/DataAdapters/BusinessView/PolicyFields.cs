/*
 * Eleven name strings for a policy, two of them with limits: Name at 300 and Description at 500;
 * as consts, their values are compiled into every caller.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    public static class PolicyFields
    {
        public const string ID = "ID";
        public const string Name = "Name";
        public const int NameLength = 300;
        public const string Description = "Description";
        public const int DescriptionLength = 500;
        public const string ApprovalType = "ApprovalType";
        /// <summary>
        /// Created and Modified are separate names with no length constant, as are the flags and
        /// ApprovalType, RootObject, Priority and ObjectType below.
        /// </summary>
        public const string Created = "Created";
        public const string Enabled = "Enabled";
        public const string Deleted = "Deleted";
        public const string RootObject = "RootObject";
        public const string Modified = "Modified";
        public const string Priority = "Priority";
        public const string ObjectType = "ObjectType";
    }
}
