/*
 * Converts a DataTable to a byte array and back. The stream holds the table name, the column
 * count, each column's name and CLR type name, the row count, and then every cell, row by row.
 * Each cell goes through a per-type writer, looked up by the column's Type.ToString() in
 * SerializeMethods, and is read back by the matching entry in DeserializeMethods, so the two
 * tables and the paired Write/Read methods must stay in step. Every cell and the table name begin
 * with a one-byte marker that separates a value (0) from DBNull (1) and null (3), and Deserialize
 * must read fields in exactly the order Serialize wrote them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

using Newtonsoft.Json;

namespace Cyleno.Reporter.Shared.Dtos
{
    /// <summary>
    /// All members are static, and the only shared state is the two lookup tables, which are filled
    /// once and only read afterwards.
    /// </summary>
    public  class CustomDataTableSerializer
    {
        /// <summary>
        /// Maps a column's Type.ToString() (for example "System.Int32" or "System.Byte[]") to the
        /// writer for that type. A column whose type is not among these 19 keys makes Serialize
        /// throw, and the keys must match DeserializeMethods one to one.
        /// </summary>
        private static readonly IDictionary<string, Action<BinaryWriter, object>> SerializeMethods =
            new Dictionary<string, Action<BinaryWriter, object>>
            {
                {typeof(bool).ToString(), WriteBoolean},
                {typeof(byte).ToString(), WriteByte},
                {typeof(byte[]).ToString(), WriteByteArray},
                {typeof(char).ToString(), WriteChar},
                {typeof(DateTime).ToString(), WriteDateTime},
                {typeof(decimal).ToString(), WriteDecimal},
                {typeof(double).ToString(), WriteDouble},
                {typeof(Guid).ToString(), WriteGuid},
                {typeof(Int16).ToString(), WriteInt16},
                {typeof(Int32).ToString(), WriteInt32},
                {typeof(Int64).ToString(), WriteInt64},
                {typeof(SByte).ToString(), WriteSByte},
                {typeof(Single).ToString(), WriteFloat},
                {typeof(string).ToString(), WriteString},
                {typeof(TimeSpan).ToString(), WriteTimeSpan},
                {typeof(UInt16).ToString(), WriteUInt16},
                {typeof(UInt32).ToString(), WriteUInt32},
                {typeof(UInt64).ToString(), WriteUInt64},
                {typeof(object).ToString(), WriteObject}
            };

        /// <summary>
        /// Reverse table used by Deserialize, keyed by the same type-name strings. Type.GetType
        /// must also resolve each key, because Deserialize recreates the column type from it.
        /// </summary>
        private static readonly IDictionary<string, Func<BinaryReader, object>> DeserializeMethods =
            new Dictionary<string, Func<BinaryReader, object>>
            {
                {typeof(Boolean).ToString(), ReadBoolean},
                {typeof(Byte).ToString(), ReadByte},
                {typeof(Byte[]).ToString(), ReadByteArray},
                {typeof(Char).ToString(), ReadChar},
                {typeof(DateTime).ToString(), ReadDateTime},
                {typeof(Decimal).ToString(), ReadDecimal},
                {typeof(Double).ToString(), ReadDouble},
                {typeof(Guid).ToString(), ReadGuid},
                {typeof(Int16).ToString(), ReadInt16},
                {typeof(Int32).ToString(), ReadInt32},
                {typeof(Int64).ToString(), ReadInt64},
                {typeof(SByte).ToString(), ReadSByte},
                {typeof(Single).ToString(), ReadFloat},
                {typeof(string).ToString(), ReadString},
                {typeof(TimeSpan).ToString(), ReadTimeSpan},
                {typeof(UInt16).ToString(), ReadUInt16},
                {typeof(UInt32).ToString(), ReadUInt32},
                {typeof(UInt64).ToString(), ReadUInt64},
                {typeof(object).ToString(), ReadObject}
            };

        /// <summary>
        /// Marker written before a present value; the payload after it depends on the column type.
        /// </summary>
        private const byte SimpleValueTypeMarker = 0;
        /// <summary>
        /// Marker for DBNull.Value, which a DataRow returns for an empty cell; no payload follows.
        /// </summary>
        private const byte DbNullValueTypeMarker = 1;
        /// <summary>
        /// Marker for a null reference; no payload follows. The readers turn every marker other
        /// than 0 and 1 into null, so this constant is never compared on read.
        /// </summary>
        private const byte NullValueTypeMarker = 3;

        /// <summary>
        /// Builds the whole payload in memory and returns it as a new array. Example: a table "T"
        /// with one Int32 column "Id" and one row holding 7 becomes marker 0 + "T", Int32 1, "Id" +
        /// "System.Int32", Int32 1, then marker 0 + 7 as four little-endian bytes.
        /// </summary>
        public static byte[] Serialize(DataTable dataTable)
        {
            // The UTF-8 encoding given here controls how Write(string) and Write(char) encode
            // text, and it must match the reader's encoding in Deserialize.
            using (var memoryStream = new MemoryStream())
            using (var writer = new BinaryWriter(memoryStream, Encoding.UTF8))
            {
                // table name
                WriteString(writer, dataTable.TableName);

                // columns count
                int columnsCount = dataTable.Columns.Count;
                // Written as a fixed four-byte Int32, which Deserialize reads with ReadInt32
                // before any column info.
                writer.Write(columnsCount);

                // columns serialization methods
                var serializeMethods = new List<Action<BinaryWriter, object>>(columnsCount);

                // columns info
                foreach (DataColumn column in dataTable.Columns)
                {
                    // Type.ToString() gives the full type name, which is both the lookup key here
                    // and the string Deserialize passes to Type.GetType.
                    string columnDataType = column.DataType.ToString();

                    // Every column's writer is resolved before any row is written, so an
                    // unsupported column type fails before any cell data is produced.
                    if (!SerializeMethods.TryGetValue(columnDataType, out var serializeMethod))
                    {
                        throw new InvalidOperationException($"Unknown data type '{columnDataType}'");
                    }

                    // Kept in column order so the row loop can pick writers by column position
                    // instead of repeating the dictionary lookup for each cell.
                    serializeMethods.Add(serializeMethod);

                    // Column name and type name are written as plain length-prefixed strings with
                    // no marker byte, unlike the table name and string cells.
                    writer.Write(column.ColumnName);
                    writer.Write(columnDataType);
                }

                // rows count
                int rowsCount = dataTable.Rows.Count;
                // The row count comes before the cells because the reader has no other way to know
                // where the cell data ends.
                writer.Write(rowsCount);

                // rows data
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Cells are written strictly in column order, with no separators or per-row
                    // header, so the reader must consume exactly one cell per column for each row.
                    for (int columnIndex = 0; columnIndex < columnsCount; ++columnIndex)
                    {
                        // For an empty cell the indexer yields DBNull.Value, which the writer
                        // records as marker 1.
                        serializeMethods[columnIndex](writer, dataRow[columnIndex]);
                    }
                }

                // Pushes anything the writer has buffered into the MemoryStream before ToArray
                // copies its contents.
                writer.Flush();

                return memoryStream.ToArray();
            }
        }

        /// <summary>
        /// Rebuilds a DataTable from bytes produced by Serialize, reading fields in the order they
        /// were written. It throws InvalidOperationException when a column type name cannot be
        /// resolved or has no reader.
        /// </summary>
        public static DataTable Deserialize(byte[] data)
        {
            var dataTable = new DataTable();

            // The reader's UTF-8 encoding matches the writer's in Serialize; any other encoding
            // would misread string and char cells.
            using (var memoryStream = new MemoryStream(data))
            using (var reader = new BinaryReader(memoryStream, Encoding.UTF8))
            {
                // table name
                dataTable.TableName = (string)ReadString(reader);

                // begin load
                dataTable.BeginLoadData();

                // columns count
                int columnsCount = reader.ReadInt32();

                // columns deserialization methods
                var deserializeMethods = new List<Func<BinaryReader, object>>(columnsCount);

                // columns info
                for (int columnIndex = 0; columnIndex < columnsCount; ++columnIndex)
                {
                    // Name first, then type name, in the same order Serialize wrote them.
                    string columnName = reader.ReadString();
                    string columnDataType = reader.ReadString();

                    // Type.GetType resolves the name Serialize wrote, such as "System.Decimal". If
                    // the name cannot be resolved, this throws before the column is added.
                    dataTable.Columns.Add(columnName, Type.GetType(columnDataType) ?? throw new InvalidOperationException());

                    // A type that Type.GetType resolves but that has no entry in
                    // DeserializeMethods still fails here, with the type name in the message.
                    if (!DeserializeMethods.TryGetValue(columnDataType, out var deserializeMethod))
                    {
                        throw new InvalidOperationException($"Unknown data type '{columnDataType}'");
                    }

                    // Parallel to the table's columns, so the row loop picks readers by column
                    // position.
                    deserializeMethods.Add(deserializeMethod);
                }

                // rows count
                int rowsCount = reader.ReadInt32();

                // rows data
                var buffer = new object[columnsCount];

                // A row count of zero leaves the table with its columns but no rows.
                for (int rowIndex = 0; rowIndex < rowsCount; ++rowIndex)
                {
                    for (int columnIndex = 0; columnIndex < columnsCount; ++columnIndex)
                    {
                        // Each reader consumes its marker byte and, for marker 0, the payload as
                        // well; for other markers it returns DBNull.Value or null.
                        buffer[columnIndex] = deserializeMethods[columnIndex](reader);
                    }

                    // Rows.Add copies the array's values into a new DataRow, so the same buffer
                    // can be refilled for the next row.
                    dataTable.Rows.Add(buffer);
                }

                // end load
                dataTable.EndLoadData();

                return dataTable;
            }
        }

        /// <summary>
        /// Every writer follows this pattern: null gives marker 3, DBNull gives marker 1, and
        /// anything else gives marker 0 followed by the value. The null check must come before the
        /// cast, because unboxing null throws, and the value must already be exactly a bool.
        /// </summary>
        private static void WriteBoolean(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            // A bool takes one byte after the marker.
            writer.Write((bool)value);
        }

        private static void WriteByte(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            // One raw byte after the marker.
            writer.Write((byte)value);
        }

        /// <summary>
        /// Writes marker 0, then the Int32 length, then the bytes; an empty array writes length 0
        /// and nothing more. WriteObject also uses this for its JSON text.
        /// </summary>
        private static void WriteByteArray(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);

            var bytes = (byte[])value;
            int count = bytes.Length;

            writer.Write(count);

            // No bytes are written for an empty array, because length 0 already tells
            // ReadByteArray to read nothing.
            if (count > 0)
            {
                writer.Write(bytes);
            }
        }

        /// <summary>
        /// The char is encoded with the writer's UTF-8 encoding, so it takes one to three bytes
        /// after the marker.
        /// </summary>
        private static void WriteChar(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write((char)value);
        }

        /// <summary>
        /// A decimal takes 16 bytes after the marker.
        /// </summary>
        private static void WriteDecimal(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write((decimal)value);
        }

        /// <summary>
        /// Only Ticks is written, as an Int64, and ReadDateTime rebuilds the value with new
        /// DateTime(ticks), so the DateTimeKind is not stored.
        /// </summary>
        private static void WriteDateTime(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write(((DateTime)value).Ticks);
        }

        /// <summary>
        /// Eight bytes after the marker.
        /// </summary>
        private static void WriteDouble(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write((double)value);
        }

        /// <summary>
        /// ToByteArray gives 16 bytes, written with no length prefix; ReadGuid relies on that fixed
        /// size.
        /// </summary>
        private static void WriteGuid(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write(((Guid)value).ToByteArray());
        }

        /// <summary>
        /// Two bytes after the marker.
        /// </summary>
        private static void WriteInt16(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write((short)value);
        }

        /// <summary>
        /// Four little-endian bytes after the marker.
        /// </summary>
        private static void WriteInt32(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write((int)value);
        }

        /// <summary>
        /// Eight bytes after the marker.
        /// </summary>
        private static void WriteInt64(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write((long)value);
        }

        /// <summary>
        /// One byte after the marker.
        /// </summary>
        private static void WriteSByte(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write((sbyte)value);
        }

        /// <summary>
        /// Four bytes after the marker.
        /// </summary>
        private static void WriteFloat(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write((float)value);
        }

        /// <summary>
        /// Used for string cells and for the table name. After marker 0, the text is written with
        /// BinaryWriter's own length prefix.
        /// </summary>
        private static void WriteString(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write((string)value);
        }

        /// <summary>
        /// Stored as an Int64 tick count and read back with new TimeSpan(ticks).
        /// </summary>
        private static void WriteTimeSpan(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write(((TimeSpan)value).Ticks);
        }

        /// <summary>
        /// Two bytes after the marker.
        /// </summary>
        private static void WriteUInt16(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write((UInt16)value);
        }

        /// <summary>
        /// Four bytes after the marker.
        /// </summary>
        private static void WriteUInt32(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write((UInt32)value);
        }

        /// <summary>
        /// Eight bytes after the marker.
        /// </summary>
        private static void WriteUInt64(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);
            writer.Write((UInt64)value);
        }

        /// <summary>
        /// For object columns the value is written as JSON: marker 0, then the UTF-8 bytes through
        /// WriteByteArray, which adds its own marker 0 and Int32 length. Example: the value 5
        /// becomes the JSON text "5", so the cell reads 0, 0, length 1, then that single byte.
        /// </summary>
        private static void WriteObject(BinaryWriter writer, object value)
        {
            if (value == null)
            {
                WriteNullValueMarker(writer);
                return;
            }

            if (value is DBNull)
            {
                WriteDbNullValueMarker(writer);
                return;
            }

            writer.Write(SimpleValueTypeMarker);

            // Formatting.None writes the JSON with no added whitespace.
            var json = JsonConvert.SerializeObject(value, Formatting.None);
            var bytes = Encoding.UTF8.GetBytes(json);

            WriteByteArray(writer, bytes);
        }

        /// <summary>
        /// Every reader follows this pattern: read the marker, then return the payload for 0,
        /// DBNull.Value for 1, and null for any other byte, including 3. Each returns object so
        /// that all readers fit the Func&lt;BinaryReader, object&gt; table.
        /// </summary>
        private static object ReadBoolean(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadBoolean();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadByte(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadByte();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Reads the Int32 length and then that many bytes; a length of 0 returns an empty array.
        /// </summary>
        private static object ReadByteArray(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    var count = reader.ReadInt32();

                    return reader.ReadBytes(count);
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Decodes one char with the reader's UTF-8 encoding, matching WriteChar.
        /// </summary>
        private static object ReadChar(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadChar();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadDecimal(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadDecimal();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadDateTime(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return new DateTime(reader.ReadInt64());
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadDouble(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadDouble();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadGuid(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    // Reads exactly the 16 bytes that WriteGuid wrote.
                    return new Guid(reader.ReadBytes(16));
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadInt16(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadInt16();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadInt32(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadInt32();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadInt64(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadInt64();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadSByte(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadSByte();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadFloat(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadSingle();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Deserialize also uses this for the table name, which Serialize writes with the same
        /// leading marker.
        /// </summary>
        private static object ReadString(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadString();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadTimeSpan(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return new TimeSpan(reader.ReadInt64());
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadUInt16(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadUInt16();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadUInt32(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadUInt32();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        private static object ReadUInt64(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    return reader.ReadUInt64();
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Mirrors WriteObject: after its own marker it calls ReadByteArray, which reads the inner
        /// marker and length. The text is then parsed with JsonConvert.DeserializeObject with no
        /// target type, so the result is whatever Json.NET builds from the JSON, not the original
        /// CLR type.
        /// </summary>
        private static object ReadObject(BinaryReader reader)
        {
            var type = reader.ReadByte();

            switch (type)
            {
                case SimpleValueTypeMarker:
                    {
                        var buffer = (byte[])ReadByteArray(reader);

                        return JsonConvert.DeserializeObject(Encoding.UTF8.GetString(buffer));
                    }
                case DbNullValueTypeMarker:
                    return DBNull.Value;
                default:
                    return null;
            }
        }

        /// <summary>
        /// One-byte marker helpers that every writer shares.
        /// </summary>
        private static void WriteDbNullValueMarker(BinaryWriter writer)
        {
            writer.Write(DbNullValueTypeMarker);
        }

        private static void WriteNullValueMarker(BinaryWriter writer)
        {
            writer.Write(NullValueTypeMarker);
        }
    }
}
