/*
 * Holds one country from the geo XML: identifiers, codes, names and region, plus inherited
 * coordinates. It also holds its states, which in turn hold cities.
 */
using System;
using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.GeoDataModels;

#nullable disable
public class CountryModel : Coordinates
{
    public CountryModel()
    {
        States = Array.Empty<StateModel>();
    }

    [XmlElement("id")]
    public int Id { get; set; }

    [XmlElement("name")]
    public string Name { get; set; }

    [XmlElement("iso3")]
    public string Iso3 { get; set; }

    [XmlElement("iso2")]
    public string Iso2 { get; set; }

    [XmlElement("numeric_code")]
    public string NumericCode { get; set; }

    [XmlElement("phone_code")]
    public string Phonecode { get; set; }

    [XmlElement("capital")]
    public string Capital { get; set; }

    [XmlElement("tld")]
    public string Tld { get; set; }

    [XmlElement("native")]
    public string Native { get; set; }

    [XmlElement("region")]
    public string Region { get; set; }

    [XmlElement("subregion")]
    public string Subregion { get; set; }

    /// <summary>
    /// Filled from repeated "states" elements placed straight under the country, with no wrapper.
    /// The constructor's empty array remains when the country has no states.
    /// </summary>
    [XmlElement("states", typeof(StateModel))]
    public StateModel[] States { get; set; }
}
