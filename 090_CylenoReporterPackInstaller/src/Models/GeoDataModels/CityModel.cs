/*
 * Holds one city read from the geo XML, with coordinates inherited from Coordinates.
 */
using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.GeoDataModels;

public class CityModel : Coordinates
{
    [XmlElement("id")]
    public int Id { get; set; }

    [XmlElement("name")]
    public string Name { get; set; }
}
