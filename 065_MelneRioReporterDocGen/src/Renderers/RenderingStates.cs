/*
 * Names rendering states, almost all as Begin/End pairs for block and inline elements, with None
 * as the zero default.
 */
namespace MelneRio.Reporter.DocGen.Renderers
{
    public enum RenderingStates
    {
        /// <summary>
        /// Zero is what a default-initialized RenderingStates field holds, so an unset state reads
        /// as None.
        /// </summary>
        None = 0,
        /// <summary>
        /// Later members take consecutive values from 1 in declaration order, so inserting or
        /// reordering members shifts every following number.
        /// </summary>
        BeginListBlockRendering,
        EndListBlockRendering,
        BeginListItemBlockRendering,
        EndListItemBlockRendering,
        /// <summary>
        /// All six heading Begin members come before the six End members, so matching levels sit
        /// six apart: BeginHeading1BlockRendering is 5 and EndHeading1BlockRendering is 11.
        /// </summary>
        BeginHeading1BlockRendering,
        BeginHeading2BlockRendering,
        BeginHeading3BlockRendering,
        BeginHeading4BlockRendering,
        BeginHeading5BlockRendering,
        BeginHeading6BlockRendering,
        EndHeading1BlockRendering,
        EndHeading2BlockRendering,
        EndHeading3BlockRendering,
        EndHeading4BlockRendering,
        EndHeading5BlockRendering,
        EndHeading6BlockRendering,
        BeginTableRendering,
        EndTableRendering,
        BeginTableHeaderRendering,
        EndTableHeaderRendering,
        BeginTableRowRendering,
        EndTableRowRendering,
        BeginParagraphBlockRendering,
        EndParagraphBlockRendering,
        BeginDefinitionListRendering,
        EndDefinitionListRendering,
        BeginDefinitionItemRendering,
        EndDefinitionItemRendering,
        BeginDefinitionTermRendering,
        EndDefinitionTermRendering,
        BeginDefinitionContentRendering,
        EndDefinitionContentRendering,
        BeginTableCellRendering,
        EndTableCellRendering,
        BeginLineBreakInlineRendering,
        EndLineBreakInlineRendering,
        BeginQuoteBlockRendering,
        EndQuoteBlockRendering,
        BeginLinkInlineRendering,
        EndLinkInlineRendering,
        BeginDelimiterInlineRendering,
        EndDelimiterInlineRendering,
        BeginEmphasisInlineRendering,
        EndEmphasisInlineRendering,
    }
}
