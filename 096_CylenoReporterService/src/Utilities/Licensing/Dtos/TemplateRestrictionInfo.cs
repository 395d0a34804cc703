/*
 * Pairs a template id with the restriction flags that apply to that template.
 */
using Cyleno.Reporter.Service.Utilities.Licensing.Dtos.Enums;

namespace Cyleno.Reporter.Service.Utilities.Licensing.Dtos;

public class TemplateRestrictionInfo
{
    public int TemplateId { get; set; }

    public TemplateRestrictionFlags TemplateRestrictionFlags { get; set; }
}
