/*
 * Sets one report parameter by id; Value is an untyped object, so consumers must check its runtime
 * type.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    using System.ComponentModel.DataAnnotations;

    public class ReportParameterValue
    {
        [Required(ErrorMessage = "Parameter \"ReportParameterId\" is invalid")]
        public int ReportParameterId { get; set; }

        public object Value { get; set; }
    }
}
