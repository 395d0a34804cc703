/*
 * Resolves a stored property row back to its DataSetViProp definition by property ID, by the
 * PropNameBase parsed as a VIPropType name, or by matching Label against each ReportName. The
 * instance remembers which approach it moved to, so once a lookup falls back, later calls start
 * from that approach instead of the first one.
 */
using System;
using System.Text;

namespace DataSets
{
    public class VIPropGetter
    {
        enum GetPropertyBy
        {
            PropertyId,
            PropNameBase,
            ReportName
        }

        /// <summary>
        /// Starts as PropertyId, the enum's default value, and changes only when a lookup throws.
        /// </summary>
        private GetPropertyBy _getPropBy;

        private DataSetViProp GetByPropertyId(DataSetVi.DataTablePropertiesRow propRow)
        {
            var sbLog = new StringBuilder();
            try
            {
                // Any exception from GetProp sends the lookup down the fallbacks below.
                return DataSetViProp.GetProp(propRow.PropertyID);
            }
            catch(Exception ex1)
            {
                _getPropBy = GetPropertyBy.PropNameBase; // First, we try to use the PropNameBase
                sbLog.AppendLine(ex1.Message);
                try
                {
                    // Enum.Parse throws ArgumentException when PropNameBase names no VIPropType
                    // member.
                    return DataSetViProp.GetProp((VIPropType)Enum.Parse(typeof(VIPropType), propRow.PropNameBase));
                }
                catch(Exception ex2)
                {
                    _getPropBy = GetPropertyBy.ReportName; // Next, we try to use the ReportName
                    sbLog.AppendLine(ex2.Message);
                    return GetByReportName(propRow);
                }
            }
        }

        private DataSetViProp GetByReportName(DataSetVi.DataTablePropertiesRow propRow)
        {
            // Linear search over every VIPropType value except TYPE_MAX, returning the first whose
            // ReportName equals the row's Label by ordinal comparison.
            VIPropType[] viPropTypes = (VIPropType[])Enum.GetValues(typeof(VIPropType));
            foreach (var propType in viPropTypes)
            {
                if (propType == VIPropType.TYPE_MAX)
                    continue;

                var viProp = DataSetViProp.GetProp(propType);
                if (viProp.ReportName == propRow.Label)
                {
                    return viProp;
                }
            }

            return null; // Not found...
        }

        /// <summary>
        /// Same as GetByPropertyId with the first two approaches swapped, so a success by property
        /// ID switches the mode back to PropertyId.
        /// </summary>
        private DataSetViProp GetByPropNameBase(DataSetVi.DataTablePropertiesRow propRow)
        {
            var sbLog = new StringBuilder();
            try
            {
                return DataSetViProp.GetProp((VIPropType)Enum.Parse(typeof(VIPropType), propRow.PropNameBase));
            }
            catch (Exception ex1)
            {
                _getPropBy = GetPropertyBy.PropertyId; // First, we will try to use the PropertyID
                sbLog.AppendLine(ex1.Message);
                try
                {
                    return DataSetViProp.GetProp(propRow.PropertyID);
                }
                catch (Exception ex2)
                {
                    _getPropBy = GetPropertyBy.ReportName; // Next, we will try to use the ReportName
                    sbLog.AppendLine(ex2.Message);
                    return GetByReportName(propRow);
                }
            }
        }

        public DataSetViProp GetViPropByPropRow(DataSetVi.DataTablePropertiesRow propRow)
        {
            // Dispatches on the remembered mode; ReportName mode is permanent, because
            // GetByReportName never changes it.
            switch (_getPropBy)
            {
                case GetPropertyBy.PropertyId:
                    return GetByPropertyId(propRow);
                case GetPropertyBy.PropNameBase:
                    return GetByPropNameBase(propRow);
                case GetPropertyBy.ReportName:
                    return GetByReportName(propRow);
                default:
                    return null;
            }
        }
    }
}
