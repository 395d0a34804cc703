/*
 * Declares four enumerations used by the protobuf-based messages in this namespace: weekdays,
 * encryption states, kinds of changed entity and kinds of changed property value. Every member
 * carries an OriginalName attribute that holds its name prefixed with the enum's name.
 * Google.Protobuf's reflection and JSON formatting use that prefixed name instead of the short C#
 * name. Each enum numbers its members explicitly from 0 and sets Unknown to -1.
 */
using Google.Protobuf.Collections;
using System;

namespace MelneRio.Proto
{
    /// <summary>
    /// Numbered like System.DayOfWeek, so casting between the two maps 0 to 6 onto the same day,
    /// while -1 has no counterpart there.
    /// </summary>
    public enum BpDayOfWeek
    {
        /// <summary>
        /// Zero is both the C# default and the value protobuf reports for an unset enum field, so a
        /// missing weekday reads as Sunday rather than Unknown.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("BpDayOfWeek_Sunday")] Sunday = 0,
        [global::Google.Protobuf.Reflection.OriginalName("BpDayOfWeek_Monday")] Monday = 1,
        [global::Google.Protobuf.Reflection.OriginalName("BpDayOfWeek_Tuesday")] Tuesday = 2,
        [global::Google.Protobuf.Reflection.OriginalName("BpDayOfWeek_Wednesday")] Wednesday = 3,
        [global::Google.Protobuf.Reflection.OriginalName("BpDayOfWeek_Thursday")] Thursday = 4,
        [global::Google.Protobuf.Reflection.OriginalName("BpDayOfWeek_Friday")] Friday = 5,
        [global::Google.Protobuf.Reflection.OriginalName("BpDayOfWeek_Saturday")] Saturday = 6,
        /// <summary>
        /// Protobuf sign-extends negative int32 values to 64 bits, so this value takes ten bytes as
        /// a varint on the wire.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("BpDayOfWeek_Unknown")] Unknown = -1,
    }
    /// <summary>
    /// Three real states plus Unknown; a default-initialized field reads as Unencrypted, not
    /// Unknown.
    /// </summary>
    public enum BpEncryptionState
    {
        [global::Google.Protobuf.Reflection.OriginalName("BpEncryptionState_Unencrypted")] Unencrypted = 0,
        [global::Google.Protobuf.Reflection.OriginalName("BpEncryptionState_Encrypted")] Encrypted = 1,
        [global::Google.Protobuf.Reflection.OriginalName("BpEncryptionState_Decrypted")] Decrypted = 2,
        [global::Google.Protobuf.Reflection.OriginalName("BpEncryptionState_Unknown")] Unknown = -1,
    }
    /// <summary>
    /// Values run from 0 to 20 without gaps, plus -1. A number outside that range still casts to
    /// this type, but it matches no named member and Enum.IsDefined returns false for it.
    /// </summary>
    public enum BpEventChangeType
    {
        /// <summary>
        /// Because Job is zero, a change whose kind was never set cannot be told apart from a
        /// change to a job.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_Job")] Job = 0,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_ObjectInJob")] ObjectInJob = 1,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_RestorePoint")] RestorePoint = 2,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_CloudConnectCertificate")] CloudConnectCertificate = 3,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_CloudProvider")] CloudProvider = 4,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_CloudTenant")] CloudTenant = 5,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_Credentials")] Credentials = 6,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_Host")] Host = 7,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_FailoverPlan")] FailoverPlan = 8,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_HardwarePlan")] HardwarePlan = 9,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_WanAccelerator")] WanAccelerator = 10,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_ServiceProvider")] ServiceProvider = 11,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_Proxy")] Proxy = 12,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_Repository")] Repository = 13,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_TapeServer")] TapeServer = 14,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_AppGroup")] AppGroup = 15,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_VirtualLab")] VirtualLab = 16,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_Tape")] Tape = 17,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_Network")] Network = 18,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_NasServer")] NasServer = 19,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_FileServer")] FileServer = 20,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangeType_Unknown")] Unknown = -1,
    }
    /// <summary>
    /// Tags the type of value a changed property carries: the first five members are simple values,
    /// and the rest are structured settings.
    /// </summary>
    public enum BpEventChangedPropertyType
    {
        /// <summary>
        /// As the zero value, String is what an unset property type reads as.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangedPropertyType_String")] String = 0,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangedPropertyType_DateTime")] DateTime = 1,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangedPropertyType_Integer")] Integer = 2,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangedPropertyType_DiskFilter")] DiskFilter = 3,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangedPropertyType_Boolean")] Boolean = 4,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangedPropertyType_ReIpRules")] ReIpRules = 5,
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangedPropertyType_ScheduleWindow")] ScheduleWindow = 6,
        /// <summary>
        /// Unknown is -1 here as in the other three enums, so the same number marks it in every one
        /// of them.
        /// </summary>
        [global::Google.Protobuf.Reflection.OriginalName("BpEventChangedPropertyType_Unknown")] Unknown = -1,
    }
}
