/*
 * Renders a Markdown definition list by walking each item inside nested begin and end rendering
 * states. Terms are written inline, and their Indent and SectionName attributes are gathered.
 * Every other block is rendered as definition content, and the gathered settings are applied once
 * per item after all its sub-blocks.
 */
using Markdig.Extensions.DefinitionLists;
using Markdig.Renderers.Html;
using Markdig.Syntax;
using MelneRio.Reporter.DocGen.Renderers.Pdf.ObjectRenderers;

namespace MelneRio.Reporter.DocGen.Renderers.Pdf.Extensions;

public class DefinitionListRenderer : PdfObjectRenderer<DefinitionList>
{
	protected override void Write(PdfRenderer renderer, DefinitionList list)
	{
		ArgumentNullException.ThrowIfNull(renderer);
		ArgumentNullException.ThrowIfNull(list);

		try
		{
			// The outer finally sets the list end state even if rendering an item throws.
			renderer.RenderingState = RenderingStates.BeginDefinitionListRendering;

			// Every child must be a DefinitionItem; any other block throws InvalidCastException.
			foreach (var item in list.Cast<DefinitionItem>())
			{
				renderer.RenderingState = RenderingStates.BeginDefinitionItemRendering;
				// Created fresh per item, so settings from one item never carry into the next.
				var parameters = new RendererDefinitionItemParameters();

				foreach (Block subItem in item)
				{
					if (subItem is DefinitionTerm pair)
					{
						renderer.RenderingState = RenderingStates.BeginDefinitionTermRendering;

						renderer.WriteLeafInline(pair);

						renderer.RenderingState = RenderingStates.EndDefinitionTermRendering;

						var properties = pair.TryGetAttributes()?.Properties;
						foreach (var property in properties ?? Enumerable.Empty<KeyValuePair<string, string?>>())
						{
							// A missing, empty or non-integer Indent value changes nothing; when
							// several terms give one, the last valid value wins.
							if (property.Key == "Indent"
							    && !string.IsNullOrEmpty(property.Value)
							    && int.TryParse(property.Value, out var indent))
							{
								parameters.Indent = indent;
							}

							if (property.Key == "SectionName")
							{
								// Taken as is, including null or empty; a later SectionName
								// overrides an earlier one.
								parameters.SectionName = property.Value;
							}
						}
					}
					else
					{
						try
						{
							renderer.RenderingState = RenderingStates.BeginDefinitionContentRendering;

							renderer.Write(subItem);
						}
						finally
						{
							renderer.RenderingState = RenderingStates.EndDefinitionContentRendering;
						}
					}
				}

				// Applied after all sub-blocks, so it reflects every term of the item.
				renderer.ApplyDefinitionItemParameters(parameters);

				renderer.RenderingState = RenderingStates.EndDefinitionItemRendering;
			}
		}
		finally
		{
			renderer.RenderingState = RenderingStates.EndDefinitionListRendering;
		}
	}
}
