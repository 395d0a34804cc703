/*
 * Holds a term and its content as two separately growable StringBuilder buffers.
 */
using System.Text;

namespace MelneRio.Reporter.DocGen;

public class RendererDefinitionItem
{
    public StringBuilder Term { get; set; }
    public StringBuilder Content { get; set; }
}
