/*
 * Reads business-view definitions, which sort objects into categories and each category into
 * groups, from either an XML document or the category objects stored in a DataSetVi. On the XML
 * path, category elements hold group elements. FillCategoryList caches the parsed list in a static
 * field keyed by the XML text. BusinessView2SQLByCategories turns the same XML into one DataTable
 * filter per category, and GetObjectKeyListAccordingToBusinessViewFilter intersects the results
 * into object keys. The dataset paths match category and group objects by numeric property IDs,
 * either to label a property or to rebuild the category list.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Data;
using System.Xml;
using System.Linq;
using DataSets;

namespace ReportWriters
{
    public static class BusinessViewHelper
    {
        /// <summary>
        /// Pairs the XML text with the categories parsed from it, so FillCategoryList can tell
        /// whether its cache still matches.
        /// </summary>
        public class CategoryList
        {
            private string m_xml;
            private List<Category> m_categories;

            public string Xml {
                get { return m_xml; }
            }

            public List<Category> Categories {
                get { return m_categories; }
            }

            public CategoryList(string xml)
            {
                m_xml = xml;
                m_categories = new List<Category>();
            }
        }

        /// <summary>
        /// Groups maps each group key to its display title.
        /// </summary>
        public class Category
        {
            private string m_Name;
            private string m_Title;
            private Dictionary<string, string> m_Groups;

            public Dictionary<string, string> Groups {
                get { return m_Groups; }
            }

            public string Name {
                get { return m_Name; }
            }

            public string Title {
                get { return m_Title; }
            }

            public Category(string name, string title)
            {
                m_Name = name;
                m_Title = title;
                m_Groups = new Dictionary<string, string>();
            }
        }

        /// <summary>
        /// Cache shared by all callers, replaced whenever BusinessViewGetCategories receives
        /// different XML.
        /// </summary>
        private static CategoryList m_categories;

        public const string CONST_CUSTOM_NS_URI = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// Labels a property row as "category - group". It looks for a category row whose property
        /// 564 equals prop_row's PropKey and takes that row's property 17 as the category text. It
        /// then searches that row's BV_CategoryBV_Group connectors for a group whose property 565
        /// equals prop_row's Value and takes the group's property 17. Example: PropKey "OS" and
        /// Value "Linux", with a category holding 564 "OS" and 17 "System" and a group holding 565
        /// "Linux" and 17 "Linux hosts", give "System - Linux hosts". With no matching category the
        /// result is PropKey - Value.
        /// </summary>
        public static string GetBusinessViewCategoryAndGroup(DataRow[] categories, DataRow prop_row)
        {
            string pKey = prop_row["Value"].ToString();
            string categoryObjValue = string.Empty;
            string curGroup = string.Empty;
            bool propertyExists = false;
            bool groupFound = false;
            foreach (DataRow r in categories)
            {
                foreach (DataRow row in r.GetChildRows("DataTableObjects_DataTableProperties"))
                {
                    if (Convert.ToInt32(row["PropertyID"]) == 564)
                    {
                        if ((row["Value"].ToString() == prop_row["PropKey"].ToString()))
                        {
                            propertyExists = true;
                        }
                    }
                    else if (Convert.ToInt32(row["PropertyID"]) == 17)
                    {
                        categoryObjValue = row["Value"].ToString();
                    }
                }
                // Only the first category whose property 564 matches is examined, because the
                // break at the end of the loop body stops the outer loop after it.
                if (!propertyExists) continue;
                foreach (DataRow row in r.GetChildRows("DataTableObjects_DataTableConnectors"))
                {
                    if (row["Type"].ToString() != "BV_CategoryBV_Group") continue;
                    // Only the first object at the end of each connector is read, and a connector
                    // with no object throws IndexOutOfRangeException.
                    foreach (DataRow row2 in row.GetChildRows("DataTableConnectors_DataTableObjects")[0].GetChildRows("DataTableObjects_DataTableProperties"))
                    {
                        if (Convert.ToInt32(row2["PropertyID"]) == 565 && row2["Value"].ToString() == pKey)
                        {
                            groupFound = true;
                        }
                        if (Convert.ToInt32(row2["PropertyID"]) == 17) curGroup = row2["Value"].ToString();
                    }
                    if (groupFound)
                        break;
                }
                break;
            }
            // When no group matches, the raw Value is kept as the group part.
            if (groupFound)
                pKey = curGroup;
            if (propertyExists)
                return categoryObjValue + " - " + pKey;
            else
                return prop_row["PropKey"] + " - " + pKey;
        }

        /// <summary>
        /// Returns the cached list itself, so any change a caller makes stays in the cache until
        /// different XML arrives.
        /// </summary>
        public static List<Category> BusinessViewGetCategories(string businessViewXml)
        {
            FillCategoryList(businessViewXml);
            return m_categories.Categories;
        }

        private static void FillCategoryList(string businessViewXml)
        {
            // Rebuilds only when no cache exists or string.Compare finds the XML text different;
            // identical text reuses the parsed list.
            if ((m_categories == null) || ((m_categories != null) && (string.Compare(m_categories.Xml, businessViewXml) != 0)))
            {
                m_categories = new CategoryList(businessViewXml);
                XmlDocument xml = new XmlDocument();
                // With no resolver, external resources referenced by the document are not resolved
                // while loading.
                xml.XmlResolver = null;
                // The root tag uses the custom prefix without declaring it, and adding the xmlns
                // declaration lets LoadXml parse it. Only the exact tag "<custom:businessview>"
                // with no attributes is rewritten.
                businessViewXml = businessViewXml.Replace("<custom:businessview>", string.Format("<custom:businessview xmlns:custom=\"{0}\">", CONST_CUSTOM_NS_URI));
                xml.LoadXml(businessViewXml);
                foreach (XmlNode mainNode in xml.DocumentElement)
                {
                    // Categories with no groups are dropped.
                    if (mainNode.ChildNodes.Count == 0)
                    {
                        continue;
                    }
                    Category category = new Category(mainNode.Attributes["Name"].Value, mainNode.Attributes["Title"].Value);
                    foreach (XmlNode categoryNode in mainNode.ChildNodes)
                    {
                        // Group keys come from the element text. A repeated key within one
                        // category throws ArgumentException, and a missing Title attribute throws
                        // NullReferenceException.
                        category.Groups.Add(categoryNode.InnerText, categoryNode.Attributes["Title"].Value);
                    }
                    m_categories.Categories.Add(category);
                }
            }
        }

        /// <summary>
        /// Builds one DataTable.Select filter per non-empty category, matching property rows of
        /// that category with any of its groups. Example: category "OS" with groups "Linux" and
        /// "Win" gives " ((PropKey = 'OS' AND Value = 'Linux') or (PropKey = 'OS' AND Value =
        /// 'Win')) ".
        /// </summary>
        public static List<string> BusinessView2SQLByCategories(string businessViewXml)
        {

            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            businessViewXml = businessViewXml.Replace("<custom:businessview>", string.Format("<custom:businessview xmlns:custom=\"{0}\">", CONST_CUSTOM_NS_URI));
            xml.LoadXml(businessViewXml);
            List<string> list = new List<string>();
            foreach (XmlNode mainNode in xml.DocumentElement)
            {
                if (mainNode.ChildNodes.Count == 0)
                {
                    continue;
                }
                string category = mainNode.Attributes["Name"].Value;
                List<string> internalGroupsList = new List<string>();
                foreach (XmlNode categoryNode in mainNode.ChildNodes)
                {
                    // Single quotes are doubled so that names cannot end the filter's string
                    // literals.
                    internalGroupsList.Add(string.Format("(PropKey = '{0}' AND Value = '{1}')", category.Replace("'", "''"), categoryNode.InnerText.Replace("'", "''")));
                }
                list.Add(string.Format(" ({0}) ", string.Join(" or ", internalGroupsList.ToArray())));
            }
            return list;
        }

        /// <summary>
        /// Keeps the keys of objects that match every category. Each category's filter yields the
        /// distinct keys of the objects owning the matching rows. The first list is then kept only
        /// where every other list also contains the key. Example: lists [A, B] and [B, C] give [B].
        /// XML with no non-empty category throws ArgumentOutOfRangeException at x[0].
        /// </summary>
        public static List<string> GetObjectKeyListAccordingToBusinessViewFilter(string bvXml, DataSetVi datasetVi)
        {
            List<string> categories = BusinessView2SQLByCategories(bvXml);
            List<List<string>> x = new List<List<string>>(categories.Count);
            foreach (var category in categories)
            {
                List<string> cs = new List<string>();
                foreach (var propRow in datasetVi.DataTableProperties.Select(category))
                {
                    DataRow objRow = propRow.GetParentRow("DataTableObjects_DataTableProperties");
                    if (objRow != null && !cs.Contains(((DataSetVi.DataTableObjectsRow)objRow).Key))
                    {
                        cs.Add(((DataSetVi.DataTableObjectsRow)objRow).Key);
                    }
                }
                x.Add(cs);
            }
            List<string> result = new List<string>();
            foreach (var item in x[0])
            {
                bool include = true;
                for (int i = 1; i <= x.Count - 1; i++)
                {
                    if (!x[i].Contains(item))
                    {
                        include = false;
                    }
                }
                if (include) result.Add(item);

            }
            return result;
        }

        public static List<Category> GetBusinessViewCategoriesFromDataset(DataSetVi datasetVi)
        {
            List<Category> categories = new List<Category>();
            // The group lookup below filters on ParentID, so without that column no categories are
            // returned.
            if (!datasetVi.DataTablePropertiesHistory.Columns.Contains("ParentID"))
            {
                return categories;
            }

            // Each BV_Category history object becomes a Category keyed by its property 564 and
            // titled by its property 17.
            foreach (DataSetVi.DataTableObjectsHistoryRow categoryRow in datasetVi.DataTableObjectsHistory.Select("Type = 'BV_Category'"))
            {
                DataRow[] props = categoryRow.GetChildRows("DataTableObjectsHistory_DataTablePropertiesHistory");

                string key = string.Empty;
                string val = string.Empty;
                foreach (var propsRow in props)
                {
                    if (Convert.ToInt32(propsRow["PropertyID"]) == 564)
                    {
                        key = propsRow["Value"].ToString();
                    }
                    else if (Convert.ToInt32(propsRow["PropertyID"]) == 17)
                    {
                        val = propsRow["Value"].ToString();
                    }
                }

                Category category = new Category(key, val);
                categories.Add(category);
                // Groups are the property 566 rows whose ParentID is this category's ID, and each
                // one's ObjectID names the group object.
                DataSetVi.DataTablePropertiesHistoryRow[] groupProps = (DataSetVi.DataTablePropertiesHistoryRow[])datasetVi.DataTablePropertiesHistory.Select(string.Format("PropertyID = {0} AND ParentID = {1}", 566, categoryRow.ID));
                foreach (DataSetVi.DataTablePropertiesHistoryRow groupRow in groupProps)
                {
                    string cKey = string.Empty;
                    string cVal = string.Empty;
                    // Throws IndexOutOfRangeException when no history object has that ID.
                    DataRow[] groupNameRows = (((DataSetVi.DataTableObjectsHistoryRow[])datasetVi.DataTableObjectsHistory.Select("ID = " + groupRow.ObjectID))[0]).GetChildRows(("DataTableObjectsHistory_DataTablePropertiesHistory"));
                    foreach (var groupNameRow in groupNameRows)
                    {
                        if (Convert.ToInt32(groupNameRow["PropertyID"]) == 565)
                        {
                            cKey = groupNameRow["Value"].ToString();
                        }
                        else if (Convert.ToInt32(groupNameRow["PropertyID"]) == 17)
                        {
                            cVal = groupNameRow["Value"].ToString();
                        }
                    }

                    // The group key comes from property 565 and the title from property 17; a
                    // repeated key throws ArgumentException.
                    category.Groups.Add(cKey, cVal);
                }
            }
            return categories;
        }
    }
}
