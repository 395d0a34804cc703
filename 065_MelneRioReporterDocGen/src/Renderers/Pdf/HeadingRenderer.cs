/*
 * Renders a Markdown heading by setting the begin state for its level, writing its inline text,
 * then setting the matching end state. The end state is set in a finally block, so it follows even
 * if writing throws.
 */
using Markdig.Syntax;
using MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf;

public class HeadingRenderer : PdfObjectRenderer<HeadingBlock>
{
	protected override void Write(PdfRenderer renderer, HeadingBlock obj)
	{
		ArgumentNullException.ThrowIfNull(renderer);
		ArgumentNullException.ThrowIfNull(obj);

		// Stays None for levels outside 1 to 6. In that case no begin state is set, the text is
		// still written, and the finally block sets None.
		var endState = RenderingStates.None;
		try
		{
			switch (obj.Level)
			{
				case 1:
					renderer.RenderingState = RenderingStates.BeginHeading1BlockRendering;
					endState = RenderingStates.EndHeading1BlockRendering;
					break;
				case 2:
					renderer.RenderingState = RenderingStates.BeginHeading2BlockRendering;
					endState = RenderingStates.EndHeading2BlockRendering;
					break;
				case 3:
					renderer.RenderingState = RenderingStates.BeginHeading3BlockRendering;
					endState = RenderingStates.EndHeading3BlockRendering;
					break;
				case 4:
					renderer.RenderingState = RenderingStates.BeginHeading4BlockRendering;
					endState = RenderingStates.EndHeading4BlockRendering;
					break;
				case 5:
					renderer.RenderingState = RenderingStates.BeginHeading5BlockRendering;
					endState = RenderingStates.EndHeading5BlockRendering;
					break;
				case 6:
					renderer.RenderingState = RenderingStates.BeginHeading6BlockRendering;
					endState = RenderingStates.EndHeading6BlockRendering;
					break;
			}

			renderer.WriteLeafInline(obj);
		}
		finally
		{
			renderer.RenderingState = endState;
		}
	}
}
