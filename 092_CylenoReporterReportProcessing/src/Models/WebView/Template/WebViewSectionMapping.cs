/*
 * Links a section configuration id to the set of data-section numbers that section requires. The
 * set arrives as an ImmutableHashSet and is exposed only as IReadOnlySet, so its contents cannot
 * change after construction.
 */
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template;

public class WebViewSectionMapping
{
   public WebViewSectionMapping(string sectionConfigId, ImmutableHashSet<int> requiredDataSections)
   {
      this.SectionConfigId = sectionConfigId;
      this.RequiredDataSections = requiredDataSections;
   }

   public string SectionConfigId { get; }

   public IReadOnlySet<int> RequiredDataSections { get; }
}
