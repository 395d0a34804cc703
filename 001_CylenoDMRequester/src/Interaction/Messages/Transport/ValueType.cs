/*
 * Protobuf enum naming the kinds of value a transported item can carry, from numeric types and
 * text to date and time spans. Each member's integer is what goes on the wire, and OriginalName
 * keeps the schema's name for reflection and JSON formatting.
 */
namespace Cyleno.DM.Requester.Interaction.Messages.Transport
{
    public enum ValueType
    {
        /// <summary>
        /// Zero is the protobuf default, so an unset field reads as None. Renumbering any member
        /// would misread data written with the old numbers.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_NONE")] None = 0,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_DOUBLE")] Double = 1,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_FLOAT")] Float = 2,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_INT")] Int = 3,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_LONG")] Long = 4,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_U_INT")] UInt = 5,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_U_LONG")] ULong = 6,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_BOOL")] Bool = 7,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_STRING")] String = 8,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_SHORT")] Short = 9,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_U_SHORT")] UShort = 10,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_S_BYTE")] SByte = 11,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_BYTE")] Byte = 12,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_CHAR")] Char = 13,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_DATE_TIME")] DateTime = 14,
        [global::Google.Protobuf.Reflection.OriginalName("VALUE_TYPE_TIME_SPAN")] TimeSpan = 15,
    }
}
