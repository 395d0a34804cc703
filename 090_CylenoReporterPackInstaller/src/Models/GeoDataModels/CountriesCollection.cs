/*
 * Root of the geo XML document "countries_states_cities" in no namespace. Its repeated
 * "country_state_city" children, with no wrapper element, fill Entries, which stays an empty array
 * when there are none.
 */
using System;
using System.Xml.Serialization;

namespace Cyleno.Reporter.PackInstaller.Models.GeoDataModels;

#nullable disable
[XmlRoot("countries_states_cities", Namespace = "", IsNullable = false)]
public class CountriesCollection
{
    public CountriesCollection()
    {
        Entries = Array.Empty<CountryModel>();
    }

    [XmlElement("country_state_city", typeof(CountryModel))]
    public CountryModel[] Entries { get; set; }
}
