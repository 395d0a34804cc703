/*
 * Record holding a name and an untyped value, with a hand-written constructor and Deconstruct.
 */
namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models
{
    public record DataSetRequestParameter
    {
        public DataSetRequestParameter(string Name, object Value)
        {
            this.Name = Name;
            this.Value = Value;
        }
        public string Name { get; init; }
        public object Value { get; init; }

        /// <summary>
        /// Deconstruct allows `var (name, value) = parameter;` unpacking.
        /// </summary>
        public void Deconstruct(out string Name, out object Value)
        {
            Name = this.Name;
            Value = this.Value;
        }
    }
}
