/*
 * Carries a banner's text and its background color, both as strings.
 */
namespace MelneRio.Reporter.DocGen;

public class ClassifiedContentBannerParameters
{
    public string Text { get; set; }
    public string BackgroundColor { get; set; }
}
