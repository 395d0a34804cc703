/*
 * Base class that gives geo entries latitude and longitude, read from XML as raw strings and
 * turned into numbers only on demand.
 */
using System.Globalization;
using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.GeoDataModels;

public class Coordinates
{
    [XmlIgnore]
    public double? Latitude => double.TryParse(RawLatitude,
            NumberStyles.Float,
            CultureInfo.InvariantCulture,
            out double value)
        ? value
        : null;

    [XmlIgnore]
    public double? Longitude => double.TryParse(RawLongitude,
            NumberStyles.Float,
            CultureInfo.InvariantCulture,
            out double value)
        ? value
        : null;

    [XmlElement("latitude")]
    public string RawLatitude { get; set; }

    [XmlElement("longitude")]
    public string RawLongitude { get; set; }
}
