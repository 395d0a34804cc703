/*
 * A name and value string pair kept in Widget.WidgetProperties.
 */
namespace DBReporter.Extension_Module.Models
{
    public class WidgetProperty
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
