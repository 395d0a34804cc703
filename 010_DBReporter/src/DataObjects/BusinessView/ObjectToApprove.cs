using Microsoft.Data.SqlClient;
using DBReporter.DBCommon;

namespace DBReporter.DataObjects.BusinessView
{
    /// <summary>
    /// An object whose business-view category is to be written to its server as an attribute (a
    /// custom attribute, a tag or a Hyper-V custom property): one row of
    /// bv_monitor.GetObjectsToSetAttributes.
    /// </summary>
    public class ObjectToApprove
    {
        public int ObjectId { get; set; }
        public int TypeID { get; set; }
        public string MoRef { get; set; }
        public string ContainerName { get; set; }
        public string AttributeName { get; set; }
        public string AttributeValue { get; set; }
        public RequestStatusEnum RequestStatus { get; set; }

        public static ObjectToApprove CreateFromReader(SqlDataReader reader)
        {
            return new ObjectToApprove
            {
                ObjectId = System.Convert.ToInt32(reader["ObjectId"]),
                TypeID = System.Convert.ToInt32(reader["TypeID"]),
                MoRef = GetString(reader, "MoRef"),
                ContainerName = GetString(reader, "ContainerName"),
                AttributeName = GetString(reader, "AttributeName"),
                AttributeValue = GetString(reader, "AttributeValue"),
                RequestStatus = (RequestStatusEnum)System.Convert.ToInt32(reader["RequestStatus"])
            };
        }

        private static string GetString(SqlDataReader reader, string column)
        {
            var value = reader[column];
            return value is System.DBNull ? null : (string)value;
        }
    }
}
