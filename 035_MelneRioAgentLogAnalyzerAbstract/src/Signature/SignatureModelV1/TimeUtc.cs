/*
 * Stores an instant as UTC ticks together with the UTC offset, in ticks, of the place it came
 * from. Only the ticks take part in comparison, equality, hashing and arithmetic; the offset
 * travels along for source-local views and round-tripping. ToStringSerialized and Parse define one
 * text form, used both as the ISerializable entry and as the XML DateData attribute. Constructors
 * that take only ticks or a DateTime fill the offset from this machine's current local offset.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace MelneRio.Agent.LogAnalyzer.Abstractions.Signature.SignatureModelV1
{
   /// <summary>
   /// Utc time with source time offset for serialization
   /// </summary>
   [Serializable]
   public class TimeUtc : IComparable, IFormattable, ISerializable, IXmlSerializable, IComparable< DateTime >, IEquatable< DateTime >, IComparable< TimeUtc >, IEquatable< TimeUtc >
   {
      /// <summary>
      /// UTC ticks. DateTime.MinValue and MaxValue ticks act as sentinels: the local views return
      /// them unconverted and the TimeZoneInfo overloads of ToString print N/A.
      /// </summary>
      private long DateData { get; set; }

      /// <summary>
      /// Time offset for source timestamp for serialization purpose
      /// </summary>
      private long SourceTimeOffset { get; set; }

      public DateTime DateTimeUtc => new DateTime( DateData, DateTimeKind.Utc );

      public DateTime DateTimeLocal => GetLocalDateTime();
      
      public DateTime DateTimeSourceLocal => GetSourceLocalDateTime();

      public long Ticks => DateData;

      /// <summary>
      /// Time offset for source timestamp for serialization purpose
      /// </summary>
      public TimeSpan SourceOffset => new TimeSpan( SourceTimeOffset ); 
      public long SourceOffsetTicks => SourceTimeOffset;

      /// <summary>
      /// Same instant, but the one-argument constructor replaces the source offset with this
      /// machine's current one.
      /// </summary>
      public TimeUtc WithLocalUtcOffset => new TimeUtc( DateData );
      /// <summary>
      /// Pairs the source clock time with the source offset, so the result's UtcDateTime is the
      /// stored instant again.
      /// </summary>
      public DateTimeOffset AsDateTimeOffset => new DateTimeOffset( GetSourceLocalDateTime(), SourceOffset );

      public TimeUtc( long ticks, long localTimeOffset )
      {
         DateData         = ticks;
         SourceTimeOffset = localTimeOffset;
      }

      /// <summary>
      /// The ticks are taken as UTC; the offset is the local zone's offset at the moment of
      /// construction, not at the stored instant.
      /// </summary>
      public TimeUtc( long ticks )
      {
         DateData         = ticks;
         SourceTimeOffset = TimeZoneInfo.Local.GetUtcOffset( DateTimeOffset.Now ).Ticks;
      }

      /// <summary>
      /// Example: 10:00 at +02:00 stores the ticks of 08:00 UTC and an offset of two hours.
      /// </summary>
      public TimeUtc( DateTimeOffset offset )
      {
         DateData         = offset.UtcDateTime.Ticks;
         SourceTimeOffset = offset.Offset.Ticks;
      }

      public TimeUtc( DateTime date )
      {
         // MinValue and MaxValue are stored unconverted. Otherwise a Local kind is converted to
         // UTC, and Utc or Unspecified ticks are stored as given, so an Unspecified value is read
         // as UTC.
         if (date == DateTime.MinValue || date == DateTime.MaxValue)
            DateData = date.Ticks;
         else
            DateData = date.Kind == DateTimeKind.Local ? date.ToUniversalTime().Ticks : date.Ticks;

         SourceTimeOffset = TimeZoneInfo.Local.GetUtcOffset( DateTimeOffset.Now ).Ticks;
      }

      private TimeUtc()
      {}

      public string ToStringSerialized()
      {
         // Unspecified kind makes the "o" format omit any zone suffix, and neither part contains a
         // space, which Parse relies on. Example: 08:00 UTC at +2 h ends in T08:00:00.0000000
         // 02:00:00.
         var date   = DateTime.SpecifyKind( DateTimeUtc, DateTimeKind.Unspecified ).ToString( "o", CultureInfo.InvariantCulture );
         var offset = TimeSpan.FromTicks( SourceTimeOffset ).ToString( "c", CultureInfo.InvariantCulture );
         return date + " " + offset;
      }

      public static TimeUtc Parse( string text )
      {
         // Anything other than exactly two space-separated parts throws XmlException; a malformed
         // part throws FormatException from ParseExact.
         var parts = text.Split( new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries );
         if (parts.Length != 2)
            throw new XmlException( "Wrong text parts count" );

         var date       = DateTime.ParseExact( parts[ 0 ], "o", CultureInfo.InvariantCulture ).Ticks;
         var sourceTime = TimeSpan.ParseExact( parts[ 1 ], "c", CultureInfo.InvariantCulture ).Ticks;

         return new TimeUtc( date, sourceTime );
      }

      private TimeUtc( SerializationInfo info, StreamingContext context ) // ISerializable, serialization ctor
      {
         if (info == null)
            throw new ArgumentNullException( "info" );

         var date = Parse( info.GetString( "DateData" ) );

         DateData              = date.DateData;
         SourceTimeOffset      = date.SourceTimeOffset;
      }

      void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context ) // ISerializable, GetObjectData()
      {
         if (info == null)
            throw new ArgumentNullException( "info" );

         info.AddValue( "DateData", ToStringSerialized() );
      }

      XmlSchema IXmlSerializable.GetSchema()
      {
         return null;
      }

      void IXmlSerializable.ReadXml( XmlReader reader )
      {
         if (reader == null)
            throw new ArgumentNullException( "reader" );

         // With no DateData attribute, an element that has no attributes at all is read as plain
         // date text; anything else throws.
         if (reader.MoveToAttribute( "DateData" ) == false) // allow "OldFormat":variant
         {
            if (reader.AttributeCount == 0)
            {
               // TryParse uses the current culture, and the result goes through the DateTime
               // constructor. A Local result is therefore converted to UTC, and the offset becomes
               // this machine's current one.
               if (DateTime.TryParse( reader.ReadElementContentAsString(), out var parsedDate ))
               {
                  var date = new TimeUtc( parsedDate );
                  DateData         = date.DateData;
                  SourceTimeOffset = date.SourceTimeOffset;
                  return;
               }
            }

            throw new XmlException( "Attribute DateData not found" );
         }

         var dateData = Parse( reader.Value );
         DateData         = dateData.DateData;
         SourceTimeOffset = dateData.SourceTimeOffset;
      }

      void IXmlSerializable.WriteXml( XmlWriter writer )
      {
         if (writer == null)
            throw new ArgumentNullException( "writer" );

         writer.WriteAttributeString( "DateData", this.ToStringSerialized() );
      }

      public static TimeUtc Now => new TimeUtc( DateTime.UtcNow );

      public override string ToString()
      {
         return ToString( "u" );
      }

      /// <summary>
      /// Appends the source offset in the general "g" format, for example (SrcOffset:2:00:00) for
      /// +2 h; the provider overload below leaves it out.
      /// </summary>
      public string ToString( string format )
      {
         return $"{DateTimeUtc.ToString( format )}(SrcOffset:{SourceOffset:g})";
      }

      public string ToString( string format, IFormatProvider formatProvider )
      {
         return DateTimeUtc.ToString( format, formatProvider );
      }

      public string ToString( TimeZoneInfo timeZoneInfo )
      {
         return ToString( "u", timeZoneInfo );
      }

      /// <summary>
      /// Ignores the stored source offset and shows the UTC instant in the given zone; the two
      /// sentinel tick values print as N/A.
      /// </summary>
      public string ToString( string format, TimeZoneInfo timeZoneInfo )
      {
         if (DateData == DateTime.MinValue.Ticks)
            return "N/A";

         if (DateData == DateTime.MaxValue.Ticks)
            return "N/A";

         return TimeZoneInfo.ConvertTimeFromUtc( DateTimeUtc, timeZoneInfo ).ToString( format );
      }

      public TimeUtc Add( TimeSpan value )
      {
         return AddTicks( value.Ticks );
      }

      public TimeUtc AddTicks( long value )
      {
         return new TimeUtc( DateData + value, SourceTimeOffset );
      }

      public int CompareTo( DateTime other )
      {
         // The other value goes through the DateTime constructor, so a Local value is converted to
         // UTC first.
         return CompareTo( new TimeUtc( other ) );
      }

      public int CompareTo( TimeUtc other )
      {
         // A null other returns -1, so this instance orders before null. Offsets are ignored, so
         // 08:00 UTC at +2 h compares equal to 08:00 UTC at -5 h.
         if (other == null)
            return -1;

         if (DateData > other.DateData) return 1;
         if (DateData < other.DateData) return -1;

         return 0;
      }

      public int CompareTo( object obj )
      {
         return CompareTo( obj as TimeUtc );
      }

      public bool Equals( DateTime other )
      {
         return Equals( new TimeUtc( other ) );
      }

      public bool Equals( TimeUtc other )
      {
         // A null other gives false, since a lifted comparison of a long with null is false.
         return DateData == other?.DateData;
      }

      public override bool Equals( object obj )
      {
         return Equals( obj as TimeUtc );
      }

      public override int GetHashCode()
      {
         return DateData.GetHashCode();
      }

      public static TimeUtc operator +( TimeUtc d, TimeSpan t )
      {
         if (null == d)
            return null;

         // Unlike Add, the result is built with the one-argument constructor, so its source offset
         // becomes this machine's current offset rather than d's.
         return new TimeUtc( d.DateData + t.Ticks );
      }

      public static TimeSpan operator -( TimeUtc d1, TimeUtc d2 )
      {
         return new TimeSpan( (d1?.DateData ?? 0L) - (d2?.DateData ?? 0L) );
      }

      public static TimeUtc operator -( TimeUtc d, TimeSpan t )
      {
         if (null == d)
            return null;

         // As with the + operator, the source offset is reset to this machine's current offset.
         return new TimeUtc( d.DateData - t.Ticks );
      }

      public static bool operator ==( TimeUtc d1, TimeUtc d2 )
      {
         // These are lifted comparisons: two nulls are equal and a null and a non-null are not,
         // while the ordering operators below return false whenever either side is null.
         return d1?.DateData == d2?.DateData;
      }

      public static bool operator !=( TimeUtc d1, TimeUtc d2 )
      {
         return d1?.DateData != d2?.DateData;
      }

      public static bool operator <( TimeUtc t1, TimeUtc t2 )
      {
         return t1?.DateData < t2?.DateData;
      }

      public static bool operator >( TimeUtc t1, TimeUtc t2 )
      {
         return t1?.DateData > t2?.DateData;
      }

      public static bool operator <=( TimeUtc t1, TimeUtc t2 )
      {
         return t1?.DateData <= t2?.DateData;
      }

      public static bool operator >=( TimeUtc t1, TimeUtc t2 )
      {
         return t1?.DateData >= t2?.DateData;
      }

      private DateTime GetLocalDateTime()
      {
         // Sentinel ticks are relabelled Local without conversion.
         if (DateData == DateTime.MinValue.Ticks || DateData == DateTime.MaxValue.Ticks)
            return new DateTime( DateData, DateTimeKind.Local );

         var utc = new DateTime( DateData, DateTimeKind.Utc );

         return DateTime.SpecifyKind( utc.ToLocalTime(), DateTimeKind.Local );
      }

      private DateTime GetSourceLocalDateTime()
      {
         if (DateData == DateTime.MinValue.Ticks || DateData == DateTime.MaxValue.Ticks)
            return new DateTime( DateData, DateTimeKind.Unspecified );

         // Example: 08:00 UTC with a +2 h offset gives 10:00 with Unspecified kind.
         var local = new DateTime( DateData + SourceTimeOffset, DateTimeKind.Unspecified );

         return local;
      }
   }
}
