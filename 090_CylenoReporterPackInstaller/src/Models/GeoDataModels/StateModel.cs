/*
 * Holds one state of a country from the geo XML, with inherited coordinates. Its cities come from
 * repeated "cities" elements with no wrapper, and Cities stays an empty array when there are none.
 */
using System;
using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.GeoDataModels;

#nullable disable
public class StateModel : Coordinates
{
    public StateModel()
    {
        Cities = Array.Empty<CityModel>();
    }

    [XmlElement("id")]
    public int Id { get; set; }

    [XmlElement("name")]
    public string Name { get; set; }

    [XmlElement("state_code")]
    public string StateCode { get; set; }

    [XmlElement("type")]
    public string Type { get; set; }

    [XmlElement("cities", typeof(CityModel))]
    public CityModel[] Cities { get; set; }
}
