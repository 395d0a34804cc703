namespace Cyleno.Reporter.Shared.Infos.TreeObjects.ReportBuilder
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// Provides JSON converting support for tree item instances.
    /// </summary>
    public class BaseTreeItemConverter : JsonConverter
    {
        /// <summary>
        /// Gets a value indicating whether this instance can be written.
        /// </summary>
        public override bool CanWrite => false;

        /// <summary>
        /// Writes the json.
        /// </summary>
        /// <param name="writer">The JSON serializer.</param>
        /// <param name="value">The value.</param>
        /// <param name="serializer">The serializer.</param>
        /// <exception cref="NotSupportedException">
        /// Serialization of tree item data is unsupported.
        /// </exception>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException("Serialization of tree item data is unsupported.");
        }

        /// <summary>
        /// Returns tree item object defined by JSON data.
        /// </summary>
        /// <param name="reader">The JSON reader.</param>
        /// <param name="objectType">Type of the object.</param>
        /// <param name="existingValue">The existing tree item instance.</param>
        /// <param name="serializer">The deserializer.</param>
        /// <returns>
        /// Tree object defined by its JSON data.
        /// </returns>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // The converter only reads objects. A JSON null or an array is rejected here, not
            // passed on as null.
            if (reader.TokenType != JsonToken.StartObject)
            {
                throw new JsonException($"Error reading json. Unexpected token \"{reader.TokenType}\" expected \"{JsonToken.StartObject}\"");
            }

            BaseTreeItem item = this.ReadTreeItem(reader, serializer);

            return item;
        }

        /// <summary>
        /// Reads the tree item.
        /// </summary>
        /// <param name="reader">JSON reader instance.</param>
        /// <param name="serializer">The serializer.</param>
        /// <returns>Tree item instance.</returns>
        private BaseTreeItem ReadTreeItem(JsonReader reader, JsonSerializer serializer)
        {
            string name = null;
            TreeItemType itemType = TreeItemType.Folder;
            int? folderId = null;
            int? reportId = null;
            int? sectionId = null;
            int? parentFolderId = null;
            int? userId = null;
            string templateUid = null;
            string sectionType = null;
            List<BaseTreeItem> items = null;

            if (reader.TokenType != JsonToken.StartObject)
            {
                throw new JsonException($"Error reading json. Unexpected token \"{reader.TokenType}\" expected \"{JsonToken.StartObject}\"");
            }

            reader.Read();


            while (reader.TokenType != JsonToken.EndObject)
            {
                if (reader.TokenType != JsonToken.PropertyName)
                {
                    throw new JsonException($"Error reading json. Unexpected token \"{reader.TokenType}\" expected \"{JsonToken.PropertyName}\"");
                }

                // Property names are compared case-insensitively. Unknown properties are skipped
                // together with their value, whether scalar, object or array.
                string property = (reader.Value as string ?? string.Empty).ToLowerInvariant();

                switch (property)
                {
                    case "name":
                        name = reader.ReadAsString();
                        break;
                    case "itemtype":
                        // The reader is moved onto the value first so the serializer can read it.
                        // The enum may come as a name or a number.
                        reader.Read();
                        itemType = serializer.Deserialize<TreeItemType>(reader);
                        break;
                    case "folderid":
                        folderId = reader.ReadAsInt32();
                        break;
                    case "reportid":
                        reportId = reader.ReadAsInt32();
                        break;
                    case "sectionid":
                        sectionId = reader.ReadAsInt32();
                        break;
                    case "parentfolderid":
                        parentFolderId = reader.ReadAsInt32();
                        break;
                    case "userid":
                        userId = reader.ReadAsInt32();
                        break;
                    case "templateuid":
                        templateUid = reader.ReadAsString();
                        break;
                    case "sectiontype":
                        sectionType = reader.ReadAsString();
                        break;
                    case "sections":
                    // Both "sections" and "childs" fill the same list, so whichever comes later in
                    // the JSON wins.
                    case "childs":
                        items = this.ReadItems(reader, serializer);
                        break;
                    default:
                        reader.Read();
                        reader.Skip();
                        break;
                }

                // Each case leaves the reader on the last token of its value; this step moves it
                // on to the next property name or to the closing brace.
                reader.Read();
            }

            BaseTreeItem item;

            // If itemtype is missing, the item is read as a folder. Fields that do not fit the
            // chosen type, such as sectionId on a folder, are silently dropped.
            switch (itemType)
            {
                case TreeItemType.Folder:
                    item = new FolderTreeItem
                    {
                        Children = items,
                        ParentFolderId = parentFolderId,
                        Name = name,
                        UserId = userId,
                        FolderId = folderId
                    };
                    break;
                case TreeItemType.Report:
                // Only report items store itemType, so a WebViewReport keeps its kind after
                // reading.
                case TreeItemType.WebViewReport: 
                    item = new ReportTreeItem
                    {
                        Name = name,
                        ParentFolderId = parentFolderId,
                        ReportId = reportId,
                        TemplateUid = templateUid,
                        Sections = items,
                        ItemType = itemType
                    };
                    break;
                case TreeItemType.Section:
                    item = new SectionTreeItem
                    {
                        Name = name,
                        ReportId = reportId,
                        SectionId = sectionId,
                        SectionType = sectionType
                    };
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(itemType), itemType, "Unknown TreeItem Type.");
            }

            return item;
        }

        /// <summary>
        /// Reads the tree child items.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="serializer">The JSON serializer.</param>
        /// <returns>Collection of tree child items.</returns>
        private List<BaseTreeItem> ReadItems(JsonReader reader, JsonSerializer serializer)
        {
            reader.Read();

            // A JSON null for the child list is rejected here, not read as an empty list.
            if (reader.TokenType != JsonToken.StartArray)
            {
                throw new JsonException($"Error reading json. Unexpected token \"{reader.TokenType}\" expected \"{JsonToken.StartArray}\"");
            }

            List<BaseTreeItem> result = new List<BaseTreeItem>();

            // If the input ends before the closing bracket, the items read so far are returned
            // without an error.
            while (reader.Read())
            {
                if (reader.TokenType == JsonToken.EndArray)
                {
                    return result;
                }

                result.Add(this.ReadTreeItem(reader, serializer));
            }

            return result;
        }

        /// <summary>
        /// Determines whether this instance can convert the specified object type.
        /// </summary>
        /// <param name="objectType">Type of the object.</param>
        /// <returns>
        /// <c>true</c> if this instance can convert the specified object type; otherwise, <c>false</c>.
        /// </returns>
        public override bool CanConvert(Type objectType)
        {
            return typeof(BaseTreeItem) == objectType || typeof(FolderTreeItem) == objectType
                   || typeof(ReportTreeItem) == objectType || typeof(SectionTreeItem) == objectType;
        }
    }
}
