/*
 * Carries the watermark text, which stays null by default.
 */
namespace MelneRio.Reporter.DocGen;

public class WatermarkParameters
{
    public string? Text { get; set; }
}
