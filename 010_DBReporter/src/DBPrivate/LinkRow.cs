/*
 * Holds one parent-key and child-key pair as read by DBProvider.GetLinks.
 */
namespace DBPrivate
{
    public class LinkRow
    {
        public string ParentKey { get; set; }

        public string ChildKey { get; set; }
    }
}
