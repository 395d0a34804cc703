/*
 * Identifies an image by Guid and gives its integer width and height.
 */
using System;

namespace MelneRio.Reporter.DocGen;

public class ImageParameters
{
    public Guid Id { get; set; }
    public int Width { get; set; }
    public int Height { get; set; }
}
