/*
 * Renders a Markdig syntax tree into a PDF with SkiaSharp, drawing on one page canvas at a time
 * and moving a single cursor point through a body rectangle. The constructor computes the body
 * rectangle, registers the node renderers and opens the PDF file. Render then begins the first
 * page, walks the tree and closes the document. The registered renderers call back into the public
 * Write methods here. A stack of rendering states tells WriteText whether incoming text belongs to
 * a definition list, an emphasis buffer or normal flowing text. Banner, pagination and watermark
 * settings are stored on first use and redrawn by OnNewPage on each later page, while datasets are
 * first measured with no-op drawers and then drawn for real.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using Markdig.Renderers;
using Markdig.Syntax;
using Markdig.Syntax.Inlines;
using Svg.Skia;
using SkiaSharp;
using MelneRio.Reporter.DocGen.Exceptions;
using MelneRio.Reporter.DocGen.Interfaces;
using MelneRio.Reporter.DocGen.Renderers.Pdf.Extensions;
using MelneRio.Reporter.DocGen.Renderers.Pdf.Inlines;

namespace MelneRio.Reporter.DocGen.Renderers;

/// <summary>
/// Derives from Markdig's RendererBase, whose ObjectRenderers list and Write dispatch send each
/// node to the renderers added in LoadRenderers. Dispose releases the PDF document, the watermark
/// image and the break iterators.
/// </summary>
public sealed class PdfRenderer: RendererBase, IDisposable
{
   /// <summary>
   /// Layout cursor in page units. X is where the next run starts and Y moves down as content is
   /// drawn. OnNewPage and most line-ending code reset X to BodyRect.Left.
   /// </summary>
   private SKPoint _currentPoint;
   /// <summary>
   /// Canvas of the page being drawn, replaced by each BeginPage. Most write methods throw
   /// ArgumentNullException while it is null, that is, before Render has begun the first page.
   /// </summary>
   private SKCanvas? _currentPage;
   private SKDocument? _document;
   /// <summary>
   /// Set only on the first banner request. While it is non-null, OnNewPage redraws the top and
   /// bottom banners on every new page.
   /// </summary>
   private ClassifiedContentBannerParameters? _classifiedContentBannerParameters;
   /// <summary>
   /// Creation stamp shown in the footer. While it is null, WritePagination draws nothing and
   /// PageCount does not change.
   /// </summary>
   private string? _creationText;
   /// <summary>
   /// Page-sized image of tiled watermark stamps, built once and drawn at the page origin on the
   /// current page and on every later page.
   /// </summary>
   private SKImage? _watermark;
   /// <summary>
   /// Area of the branding image at the top right of the body. Text whose cursor is still above its
   /// bottom edge plus padding is wrapped to the narrower width beside it.
   /// </summary>
   private SKRectI? _brandingImageRect;
   /// <summary>
   /// Total height of the last chart placed: title block, top padding and image, as returned by
   /// WriteChartPlaceholder.
   /// </summary>
   private float _lastChartTotalHeight;
   /// <summary>
   /// Height of the tallest chart on the current chart row. The next row starts this far plus
   /// ChartGap lower, and the value is zeroed on each new row and each new page.
   /// </summary>
   private float _chartRowHeight;

   public PdfDocumentConfiguration Configuration { get; }
   public SKRect BodyRect { get; private set; }
   public int PageCount { get; private set; }

   /// <summary>
   /// BodyRect is the page inset by the document padding and then by the body padding on each side.
   /// For example, a page 600 wide with left paddings 20 and 10 and right paddings 20 and 10 gives
   /// Left 30 and Right 570. The PDF file is opened here, before any rendering.
   /// </summary>
   public PdfRenderer(PdfDocumentConfiguration document)
   {
      Configuration = document;
      BodyRect = new SKRect
      {
         Left = Styles.DocumentPadding.Left + Styles.BodyPadding.Left,
         Top = Styles.DocumentPadding.Top + Styles.BodyPadding.Top,
         Right = Configuration.PageWidth - Styles.DocumentPadding.Right - Styles.BodyPadding.Right,
         Bottom = Configuration.PageHeight - Styles.DocumentPadding.Bottom - Styles.BodyPadding.Bottom
      };
      _currentPoint = new SKPoint(BodyRect.Left, BodyRect.Top);
      LoadRenderers();
      GenerateDocument();
   }

   /// <summary>
   /// Opens a PDF document that writes to Configuration.Path with the configured metadata. It
   /// throws ArgumentNullException when the path is null or when SkiaSharp returns no document.
   /// </summary>
   public void GenerateDocument()
   {
      ArgumentNullException.ThrowIfNull(Configuration?.Path);

      _document = SKDocument.CreatePdf(Configuration.Path, Configuration.PdfMetadata);

      ArgumentNullException.ThrowIfNull(_document);
   }

   /// <summary>
   /// Rendering states pushed by the RenderingState setter. The top entry decides how WriteText
   /// treats text, and Peek throws when the stack is empty.
   /// </summary>
   private readonly Stack<RenderingStates> _renderingStates = new();
   /// <summary>
   /// Definition items collected while a definition list is parsed. Each has term and content
   /// builders plus indent and section parameters, and all of them are drawn and cleared by
   /// WriteDefinitionList.
   /// </summary>
   private readonly List<(RendererDefinitionItem Item, RendererDefinitionItemParameters Params)> _definitionList = new();
   /// <summary>
   /// Text gathered while inside emphasis. WriteEmphasisInline flushes it and resets it to empty.
   /// </summary>
   private string _emphasis = string.Empty;
   /// <summary>
   /// Table row statistics collected from each dataset's text cache and exposed through
   /// GetStatistics.
   /// </summary>
   private readonly PdfRendererStat _stat = new();
   /// <summary>
   /// Line break iterators shared by every BreakWords call and disposed with the renderer.
   /// </summary>
   private readonly BreakIteratorsCollection _breakIterators = new();

   /// <summary>
   /// The getter reads the top of the stack. The setter pushes every assigned value, End states
   /// included, after first flushing pending content for the two End states it recognises. The
   /// setter removes nothing except the single pop done inside WriteEmphasisInline.
   /// </summary>
   public RenderingStates RenderingState
   {
      get => _renderingStates.Peek();
      set
      {
         switch (value)
         {
            case RenderingStates.EndDefinitionListRendering:
               WriteDefinitionList();
               break;
            case RenderingStates.EndEmphasisInlineRendering:
               WriteEmphasisInline();
               break;
         }

         _renderingStates.Push(value);
      }
   }

   /// <summary>
   /// Sends the buffered emphasis text either into the current definition item's content or through
   /// WriteText, then empties the buffer. It runs before the End state is pushed, so the state it
   /// pops is the one on top at that moment. In the WriteText branch the stack no longer holds that
   /// state, so the text takes the style of the enclosing state.
   /// </summary>
   private void WriteEmphasisInline()
   {
      // The emphasis state is popped; the two states below it are only read, not removed. The
      // text is only appended to the definition content when the stack reads emphasis, then
      // paragraph, then definition content from the top.
      if (
         _renderingStates.Pop() == RenderingStates.BeginEmphasisInlineRendering &&
         _renderingStates.Take(2).SequenceEqual(new[] { RenderingStates.BeginParagraphBlockRendering, RenderingStates.BeginDefinitionContentRendering }))
      {
         _definitionList.Last().Item1.Content?.Append(_emphasis);
      }
      else
      {
         WriteText(_emphasis);
      }
      // Clearing here keeps text from one emphasis run out of the next.
      _emphasis = string.Empty;
   }

   /// <summary>
   /// Begins only the first page. Later pages come from OnNewPage while Write walks the tree, and
   /// EndPage closes whichever page is open last. Close finalises the PDF, so this document can be
   /// rendered only once.
   /// </summary>
   public override PdfDocumentConfiguration Render(MarkdownObject markdownObject)
   {
      ArgumentNullException.ThrowIfNull(_document);
      ArgumentNullException.ThrowIfNull(Configuration);

      _currentPage = _document.BeginPage(Configuration.PageWidth, Configuration.PageHeight);

      Write(markdownObject);

      _document.EndPage();

      _document.Close();

      return Configuration;
   }

   /// <summary>
   /// Walks the leaf's inline sibling chain. Text of container inlines is flattened into one
   /// buffer, and every other inline is dispatched through Write at once. The flattened text is
   /// written only after the loop, so it follows the output of any non-container siblings.
   /// </summary>
   public void WriteLeafInline(LeafBlock leafBlock)
   {
      ArgumentNullException.ThrowIfNull(leafBlock);

      Inline? inline = leafBlock.Inline;
      var text = new StringBuilder();

      while (inline != null)
      {
         if (inline is ContainerInline containerInline)
         {
            AppendInlineText(containerInline, text);
         }
         else
         {
            Write(inline);
         }
         inline = inline.NextSibling;
      }

      if (text.Length > 0)
      {
         WriteText(text.ToString());
      }
   }

   /// <summary>
   /// Recursively collects literal text, turning line breaks into single spaces. Other inline kinds
   /// inside a container add nothing. For example, a container holding "a ", an emphasis containing
   /// "b", and " c" yields "a b c".
   /// </summary>
   private static void AppendInlineText(ContainerInline container, StringBuilder text)
   {
      foreach (var child in container)
      {
         switch (child)
         {
            case LiteralInline literal:
               text.Append(literal.Content.AsSpan());
               break;
            case LineBreakInline:
               text.Append(' ');
               break;
            case ContainerInline nested:
               AppendInlineText(nested, text);
               break;
         }
      }
   }

   /// <summary>
   /// Chooses the destination and style of a text span from the rendering stack. When the top state
   /// is a non-implicit paragraph, it is popped for a moment so the enclosing state decides, and
   /// then pushed back. For example, a stack reading Paragraph, then DefinitionContent, from the
   /// top is handled as DefinitionContent.
   /// </summary>
   public void WriteText(ReadOnlySpan<char> text)
   {
      ArgumentNullException.ThrowIfNull(Configuration);
      ArgumentNullException.ThrowIfNull(_currentPage);

      var renderingStates = RenderingStates.None;

      if (RenderingState == RenderingStates.BeginParagraphBlockRendering && !IsImplicitParagraph())
      {
         renderingStates = _renderingStates.Pop();
      }
      var state = RenderingState;
      var styles = GetRenderingStyles(state);
      if (renderingStates != RenderingStates.None)
      {
         _renderingStates.Push(renderingStates);
      }

      switch (state)
      {
         // Text keeps appending to the last term while that item has no content yet. Once content
         // has started, the next term text opens a new item with fresh parameters.
         case RenderingStates.BeginDefinitionTermRendering:
            if (_definitionList.Count > 0 &&
                _definitionList.Last().Item1.Content == null)
            {
               _definitionList.Last().Item1.Term?.Append(text);
               break;
            }
            var item = new RendererDefinitionItem { Term = new StringBuilder(text.ToString()) };
            var parameters = new RendererDefinitionItemParameters();
            _definitionList.Add((item, parameters));
            break;
         case RenderingStates.BeginDefinitionContentRendering:
            // Content is appended to the last collected item, so a term must already have been
            // added; Last throws on an empty list.
            var lastItem = _definitionList.Last().Item1;
            lastItem.Content ??= new StringBuilder();
            lastItem.Content?.Append(text);
            break;
         // Emphasis text is only buffered here. It is placed when EndEmphasisInlineRendering
         // triggers WriteEmphasisInline.
         case RenderingStates.BeginEmphasisInlineRendering:
            _emphasis += text.ToString();
            break;
         // Text in table states is dropped here because tables are drawn from datasets by
         // WriteDatasets.
         case RenderingStates.BeginTableRendering:
         case RenderingStates.BeginTableHeaderRendering:
         case RenderingStates.BeginTableRowRendering:
         case RenderingStates.BeginTableCellRendering:
            break;
         default:
            // While the cursor is above the branding image's bottom plus padding, lines are broken
            // to the width left beside the image. For example, a body width of 500 with an image
            // width of 150 and side paddings of 10 each leaves 330.
            var isBrandingImageLineRendering = _brandingImageRect != null && _currentPoint.Y < _brandingImageRect.Value.Bottom + Styles.BrandingImagePadding.Bottom;
            var lineBreaks = Pdf.Utilities.BreakWords(text.ToString(), isBrandingImageLineRendering ? BodyRect.Width - _brandingImageRect.Value.Width - Styles.BrandingImagePadding.Left - Styles.BrandingImagePadding.Right : BodyRect.Width, _breakIterators, styles, BreakIteratorType.UBRK_LINE);
            RenderText(lineBreaks, text, isBrandingImageLineRendering, styles);
            break;
      }
   }

   /// <summary>
   /// Adds the style's top padding unless the cursor is within one point of the body top. Each line
   /// is then page-checked and drawn. When rebreak is set and the cursor has moved below the
   /// branding image, the remaining narrow lines are joined and re-broken to the full body width.
   /// They are drawn by a recursive call with rebreak off. That step is skipped when a line is the
   /// whole source text.
   /// </summary>
   private void RenderText(List<string> lineBreaks, ReadOnlySpan<char> sourceText, bool rebreak, Styles.TextStyle[] styles)
   {
      var textStyle = styles.First();
      if (Math.Abs(_currentPoint.Y - BodyRect.Top) > Styles.PtToPixels(1))
      {
         _currentPoint.Y += textStyle.Padding.Top;
      }

      for (var lineIndex = 0; lineIndex < lineBreaks.Count; lineIndex++)
      {
         var line = lineBreaks[lineIndex];
         if (rebreak &&
             _currentPoint.Y > _brandingImageRect!.Value.Bottom + Styles.BrandingImagePadding.Bottom &&
             !MemoryExtensions.Equals(sourceText, line, StringComparison.Ordinal))
         {
            // The remaining lines are joined with no separator before they are broken again at
            // full width.
            var remainingText = string.Join(string.Empty, lineBreaks.GetRange(lineIndex, lineBreaks.Count - lineIndex));
            var remainingLines = Pdf.Utilities.BreakWords(remainingText, BodyRect.Width, _breakIterators, styles, BreakIteratorType.UBRK_LINE);
            RenderText(remainingLines, sourceText, false, styles);
            return;
         }

         TextEnsureNewPage(textStyle);
         DrawText(line, styles);
         // DrawText moves X across the runs of a line, so X goes back to the body's left edge
         // before the next line.
         _currentPoint.X = BodyRect.Left;
      }
   }

   /// <summary>
   /// Opens the next page and puts the cursor back at the body's top left. It also ends any chart
   /// row. The banner, pagination and watermark are redrawn in that order; pagination increments
   /// PageCount only once a creation stamp has been set.
   /// </summary>
   public void OnNewPage()
   {
      ArgumentNullException.ThrowIfNull(Configuration);
      ArgumentNullException.ThrowIfNull(_document);

      _currentPage = _document.BeginPage(Configuration.PageWidth, Configuration.PageHeight);
      _currentPoint.X = BodyRect.Left;
      _currentPoint.Y = BodyRect.Top;
      _chartRowHeight = 0;
      WriteClassifiedContentBanner();
      WritePagination();
      WriteWatermark();
   }

   /// <summary>
   /// Copies the rect area of the bitmap into a new bitmap of the rect's size. It throws
   /// DocGenException when SkiaSharp cannot extract the subset.
   /// </summary>
   private static SKBitmap CropBitmap(SKBitmap image, SKRectI rect)
   {
      var croppedBitmap = new SKBitmap(rect.Width, rect.Height, false);
      if (!image.ExtractSubset(croppedBitmap, rect))
      {
         throw new DocGenException("Failed to generate the PDF report. Unable to crop bitmap.");
      }
      return croppedBitmap;
   }

   /// <summary>
   /// Loads the image stream stored under the Id's string key in Template.Data. The image is scaled
   /// to the requested height with its aspect ratio kept. For example, a 400 by 100 bitmap at
   /// height 50 becomes 200 wide. The rect is anchored to the body's top right and set only by the
   /// first call, and its width is capped at the body width.
   /// </summary>
   public void WriteBrandingImage(ImageParameters imageParameters)
   {
      ArgumentNullException.ThrowIfNull(_currentPage);
      ArgumentNullException.ThrowIfNull(Configuration);
      ArgumentNullException.ThrowIfNull(Configuration.Template);
      ArgumentNullException.ThrowIfNull(Configuration.Template.Data);

      using var strm = (Stream)Configuration.Template.Data[imageParameters.Id.ToString()];
      using var skBitmap = SKBitmap.Decode(strm);
      var maxBrandingWidth = Styles.BrandingImageScaledWidthForWordBreak * BodyRect.Width;
      var scaledWidth = imageParameters.Height / (float)skBitmap.Height * skBitmap.Width;

      _brandingImageRect ??= new SKRectI
      {
         Left = (int)(BodyRect.Right - Math.Min(scaledWidth, BodyRect.Width)),
         Right = (int)BodyRect.Right,
         Top = (int)BodyRect.Top,
         Bottom = (int)(BodyRect.Top + imageParameters.Height),
      };

      // When the scaled image is wider than the body, the left part of the source is cut away. For
      // example, a scaled width of 600, a body width of 500 and a bitmap 1200 wide give a source
      // left edge of 100 × 1200 / 600 = 200.
      if (scaledWidth > BodyRect.Width)
      {
         var sourceRect = new SKRectI(
            (int)((scaledWidth - BodyRect.Width) * skBitmap.Width / scaledWidth),
            0,
            skBitmap.Width,
            skBitmap.Height);
         var cropped = CropBitmap(skBitmap, sourceRect);
         _currentPage.DrawBitmap(
            cropped,
            _brandingImageRect.Value);
      }
      else
      {
         _currentPage.DrawBitmap(
            skBitmap,
            _brandingImageRect.Value);
      }

      // The cursor moves below the image only when the image is wider than the allowed share of
      // the body width. Otherwise text flows beside it using the narrowed line width.
      if (maxBrandingWidth < _brandingImageRect.Value.Width)
      {
         _currentPoint.Y += _brandingImageRect.Value.Height;
      }
   }

   /// <summary>
   /// The first call keeps the creation stamp and raises BodyRect.Bottom by one pagination line
   /// height plus its top padding, which reserves the footer band. Each call then draws the footer
   /// on the current page, so each call also increments PageCount.
   /// </summary>
   public void WriteDocumentInformation(DocumentInformationParameters parameters)
   {
      if (_creationText == null)
      {
         var bodyRect = BodyRect;
         bodyRect.Bottom -= Styles.PaginationText.First().LineHeight + Styles.PaginationText.First().Padding.Top;
         BodyRect = bodyRect;
         _creationText = parameters.CreationStamp;
      }
      WritePagination();
   }

   /// <summary>
   /// Draws the creation stamp at the document's left padding and "Page n" right-aligned to the
   /// body's right edge. Both sit on one baseline a line height plus padding below the current
   /// BodyRect.Bottom, in the band that WriteDocumentInformation reserved.
   /// </summary>
   private void WritePagination()
   {
      if (_creationText == null)
      {
         return;
      }

      ArgumentNullException.ThrowIfNull(_currentPage);
      ArgumentNullException.ThrowIfNull(Configuration);

      PageCount++;

      var textStyle = Styles.PaginationText.First();
      var emphasisPaint = textStyle.Paint;
      var pageCountText = $"Page {PageCount}";

      var pageCountTextSize = emphasisPaint.MeasureText(pageCountText);
      var textYPos = BodyRect.Bottom + textStyle.LineHeight + textStyle.Padding.Top;

      _currentPage.DrawText(_creationText,
         x: Styles.DocumentPadding.Left,
         y: textYPos,
         paint: emphasisPaint);

      _currentPage.DrawText(pageCountText,
         x: BodyRect.Right - pageCountTextSize,
         y: textYPos,
         paint: emphasisPaint);
   }

   /// <summary>
   /// Fills a top bar and a bottom bar one line height tall inside the document padding and centres
   /// the banner text in each. It is a no-op until banner parameters have been stored.
   /// </summary>
   private void WriteClassifiedContentBanner()
   {
      if (_classifiedContentBannerParameters == null)
      {
         return;
      }

      ArgumentNullException.ThrowIfNull(Configuration);
      ArgumentNullException.ThrowIfNull(_currentPage);

      var textStyle = Styles.ClassifiedContentBannerText.First();
      var textSize = textStyle.Paint.MeasureText(_classifiedContentBannerParameters.Text);

      // The text is centred horizontally by its measured width. The baseline is half the spare
      // height above the rect bottom. For example, a bar 20 high with text size 12 puts the
      // baseline 4 above the bottom.
      void DrawBannerText(SKRect rect)
      {
         _currentPage.DrawText(
            _classifiedContentBannerParameters.Text,
            rect.Left + ((rect.Width - textSize) / 2),
            rect.Bottom - ((rect.Height - textStyle.Paint.TextSize) / 2),
            textStyle.Paint);
      }

      var bannerTopRect = new SKRect(
         left: Styles.DocumentPadding.Left,
         top: Styles.DocumentPadding.Top,
         right: Configuration.PageWidth - Styles.DocumentPadding.Right,
         bottom: Styles.DocumentPadding.Top + textStyle.LineHeight);

      _currentPage.DrawRect(bannerTopRect, new SKPaint
      {
         Color = textStyle.BackgroundColor,
         Style = SKPaintStyle.Fill
      });
      DrawBannerText(bannerTopRect);

      var bannerBottomRect = new SKRect(
         left: Styles.DocumentPadding.Left,
         top: Configuration.PageHeight - Styles.DocumentPadding.Bottom - textStyle.LineHeight,
         right: Configuration.PageWidth - Styles.DocumentPadding.Right,
         bottom: Configuration.PageHeight - Styles.DocumentPadding.Bottom);

      _currentPage.DrawRect(bannerBottomRect, new SKPaint
      {
         Color = textStyle.BackgroundColor,
         Style = SKPaintStyle.Fill
      });
      DrawBannerText(bannerBottomRect);
   }

   /// <summary>
   /// The first call shrinks BodyRect at top and bottom by one banner line plus padding. It then
   /// sets the background colour on the shared banner style entry and moves the cursor to the new
   /// body top. Later calls keep the first parameters and only redraw them on the current page.
   /// </summary>
   public void WriteClassifiedContentBanner(ClassifiedContentBannerParameters parameters)
   {
      if (_classifiedContentBannerParameters == null)
      {
         var textStyle = Styles.ClassifiedContentBannerText.First();
         BodyRect = new SKRect
         (
            left: BodyRect.Left,
            top: BodyRect.Top + textStyle.LineHeight + textStyle.Padding.Bottom,
            right: BodyRect.Right,
            bottom: BodyRect.Bottom - textStyle.LineHeight - textStyle.Padding.Top
         );

         textStyle.BackgroundColor = SKColor.Parse(parameters.BackgroundColor);
         _classifiedContentBannerParameters = parameters;
         _currentPoint.Y = BodyRect.Top;
      }

      WriteClassifiedContentBanner();
   }

   /// <summary>
   /// Decodes an image from the given url string and draws it at the cursor. It returns silently
   /// for an empty url or when nothing decodes. The size defaults to the image's pixel size, and
   /// only Y moves down by the drawn height.
   /// </summary>
   public void WriteImage(string url, int? width = null, int? height = null)
   {
      ArgumentNullException.ThrowIfNull(_currentPage);

      if (string.IsNullOrEmpty(url))
      {
         return;
      }
      using var image = SKImage.FromEncodedData(url);
      if (image == null)
      {
         return;
      }
      var newImageWidth = width ?? image.Width;
      var newImageHeight = height ?? image.Height;
      var newImageRect = new SKRect(
         _currentPoint.X,
         _currentPoint.Y,
         _currentPoint.X + newImageWidth,
         _currentPoint.Y + newImageHeight);

      _currentPage.DrawImage(image, newImageRect);
      _currentPoint.Y += newImageRect.Bottom - newImageRect.Top;
   }

   /// <summary>
   /// Draws all collected definition items as a two-column layout, then clears the list for the
   /// next one. Term width is the widest measured term, and content starts after that width plus
   /// the largest indent plus one indent step. For example, a widest term of 80, a maximum indent
   /// of 2 and an indent step of 10 put content at 80 + 20 + 10 = 110 past the start.
   /// </summary>
   public void WriteDefinitionList()
   {
      ArgumentNullException.ThrowIfNull(_currentPage);
      ArgumentNullException.ThrowIfNull(Configuration);

      if (_definitionList.Count == 0)
      {
         return;
      }

      var termStyle = Styles.DefinitionListText;
      var contentTextStyle = Styles.DefinitionListText.First();
      var maxTermWidth = _definitionList.Max(
         x => Pdf.Utilities.GetStylesForText(x.Item1.Term?.ToString() ?? "", Styles.DefinitionListText)
            .Select(st => st.Item1.Paint.MeasureText(st.Item2)).Sum());
      var itemIndentWidth = (_definitionList.Max(x => x.Item2.Indent) ?? 0) * Styles.DefinitionListIndent;
      var textHeight = contentTextStyle.LineHeight + contentTextStyle.Padding.Top;
      var sectionTextStyle = Styles.DefinitionListSectionHeading.First();
      foreach (var (item, parameters) in _definitionList)
      {
         {
            // The space check before each item adds the section heading's line height when the
            // item has a section name.
            if (_currentPoint.Y + textHeight + (string.IsNullOrEmpty(parameters.SectionName) ? 0 : sectionTextStyle.LineHeight) >= BodyRect.Bottom)
            {
               OnNewPage();
            }

            var initX = _currentPoint.X;
            if (!string.IsNullOrEmpty(parameters.SectionName))
            {
               // Moves down a text line plus half the heading's leading so the section name sits
               // on its baseline.
               _currentPoint.Y += textHeight + ((sectionTextStyle.LineHeight - sectionTextStyle.Paint.TextSize) / 2);
               foreach (var (style, subText) in Pdf.Utilities.GetStylesForText(parameters.SectionName, Styles.DefinitionListSectionHeading))
               {
                  _currentPage.DrawText(subText, _currentPoint, style.Paint);
                  _currentPoint.X += style.Paint.MeasureText(subText);
               }
               _currentPoint.X = initX;
            }
            var indentWidth = (parameters.Indent ?? 0) * Styles.DefinitionListIndent;
            _currentPoint.X += indentWidth;
            _currentPoint.Y += textHeight;

            var termLines = Pdf.Utilities.GetStylesForText(item.Term?.ToString() ?? "", termStyle);
            foreach (var (style, subText) in termLines)
            {
               _currentPage.DrawText(subText, _currentPoint, style.Paint);
               _currentPoint.X += style.Paint.MeasureText(subText);
            }

            _currentPoint.X = initX;
            _currentPoint.X += maxTermWidth + itemIndentWidth + Styles.DefinitionListIndent;

            // Content wraps within the space between the content column and the body's right edge.
            var textLines = Pdf.Utilities.BreakWords(item.Content?.ToString() ?? string.Empty, BodyRect.Right - _currentPoint.X, _breakIterators, Styles.DefinitionListText, BreakIteratorType.UBRK_LINE);
            if (textLines.Count == 0)
            {
               if (_currentPoint.Y + textHeight >= BodyRect.Bottom)
               {
                  OnNewPage();
               }
            }
            else
            {
               var startXFromContent = _currentPoint.X;
               for (var lineIndex = 0; lineIndex < textLines.Count; lineIndex++)
               {
                  var line = textLines[lineIndex];
                  // A line that would reach the bottom is still drawn on this page. A new page is
                  // then opened and X goes back to the content column.
                  if (_currentPoint.Y + textHeight >= BodyRect.Bottom)
                  {
                     foreach (var (style, subText) in Pdf.Utilities.GetStylesForText(line, Styles.DefinitionListText))
                     {
                        _currentPage.DrawText(subText, _currentPoint, style.Paint);
                        _currentPoint.X += style.Paint.MeasureText(subText);
                     }
                     OnNewPage();
                     _currentPoint.X = startXFromContent;
                  }
                  else
                  {
                     foreach (var (style, subText) in Pdf.Utilities.GetStylesForText(line, Styles.DefinitionListText))
                     {
                        _currentPage.DrawText(subText, _currentPoint, style.Paint);
                        _currentPoint.X += style.Paint.MeasureText(subText);
                     }
                     _currentPoint.X = startXFromContent;
                     // Y does not advance after an item's last line because the next item begins
                     // by adding textHeight.
                     if (lineIndex != textLines.Count - 1)
                     {
                        _currentPoint.Y += contentTextStyle.LineHeight;
                     }
                  }
               }
            }
            _currentPoint.X = BodyRect.Left;
         }
      }
      _definitionList.Clear();
   }

   /// <summary>
   /// Registers the node renderers. Markdig chooses one for each syntax node from this list, and
   /// these renderers call back into the Write methods here.
   /// </summary>
   private void LoadRenderers()
   {
      ObjectRenderers.Add(new Pdf.HeadingRenderer());
      ObjectRenderers.Add(new Pdf.ParagraphRenderer());
      ObjectRenderers.Add(new Pdf.QuoteBlockRenderer());
      ObjectRenderers.Add(new Pdf.ListRenderer());
      ObjectRenderers.Add(new DelimiterInlineRenderer());
      ObjectRenderers.Add(new EmphasisInlineRenderer());
      ObjectRenderers.Add(new LineBreakInlineRenderer());
      ObjectRenderers.Add(new LinkInlineRenderer());
      ObjectRenderers.Add(new LiteralInlineRenderer());
      ObjectRenderers.Add(new TableRenderer());
      ObjectRenderers.Add(new DefinitionListRenderer());
      ObjectRenderers.Add(new CustomContainerRenderer());
   }

   /// <summary>
   /// A stack with a single entry holds only the paragraph, so there is no enclosing state to take
   /// a style from.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   private bool IsImplicitParagraph()
   {
      return _renderingStates.Count == 1;
   }

   /// <summary>
   /// Maps heading and definition list states to their text styles. Any other state, paragraphs and
   /// definition content included, uses BodyText.
   /// </summary>
   [MethodImpl(MethodImplOptions.AggressiveInlining)]
   private static Styles.TextStyle[] GetRenderingStyles(RenderingStates state)
   {
      return state switch
      {
         RenderingStates.BeginHeading1BlockRendering => Styles.Heading1,
         RenderingStates.BeginHeading2BlockRendering => Styles.Heading2,
         RenderingStates.BeginHeading3BlockRendering => Styles.Heading3,
         RenderingStates.BeginHeading4BlockRendering => Styles.Heading4,
         RenderingStates.BeginHeading5BlockRendering => Styles.Heading5,
         RenderingStates.BeginHeading6BlockRendering => Styles.Heading6,
         RenderingStates.BeginDefinitionListRendering => Styles.DefinitionListText,
         _ => Styles.BodyText,
      };
   }

   /// <summary>
   /// Lays out the chart title in Heading2, wrapped to the image width, with top padding unless at
   /// the body top. It returns the height of the title block plus the image height plus
   /// ChartPadding.Top and restores the cursor. With useFakeDrawer set it only measures, which lets
   /// callers test page fit before drawing.
   /// </summary>
   private float WriteChartPlaceholder(string title, float imageWidth, float imageHeight, bool useFakeDrawer = false)
   {
      ArgumentNullException.ThrowIfNull(_currentPage);

      var titleText = title ?? string.Empty;
      var textStyles = Styles.Heading2;
      var textStyle = Styles.Heading2.First();
      var lineBreaks = Pdf.Utilities.BreakWords(titleText, imageWidth, _breakIterators, textStyles, BreakIteratorType.UBRK_LINE);
      var paddingTop = Math.Abs(_currentPoint.Y - BodyRect.Top) > Styles.PtToPixels(1) ? textStyle.Padding.Top : 0;
      var initialX = _currentPoint.X;
      var initialY = _currentPoint.Y;

      _currentPoint.Y += paddingTop;

      foreach (var line in lineBreaks)
      {
         _currentPoint.Y += textStyle.Paint.TextSize + ((textStyle.LineHeight - textStyle.Paint.TextSize) / 2);
         if (!useFakeDrawer)
         {
            _currentPage.DrawText(line, _currentPoint, textStyle.Paint);
         }
         _currentPoint.Y += (textStyle.LineHeight - textStyle.Paint.TextSize) / 2;
      }
      _currentPoint.Y += textStyle.Padding.Bottom;
      _currentPoint.X = BodyRect.Left;

      var chartHeight = _currentPoint.Y - initialY + imageHeight + Styles.ChartPadding.Top;
      _currentPoint.X = initialX;
      _currentPoint.Y = initialY;
      return chartHeight;
   }

   /// <summary>
   /// Converts the image's pixel size to points using RasterDpi over 72. For example, 600 pixels at
   /// 144 dpi gives a scale of 2 and a width of 300 points.
   /// </summary>
   public void WriteImageChart(ChartParameters chartParams, Stream data)
   {
      ArgumentNullException.ThrowIfNull(chartParams);
      ArgumentNullException.ThrowIfNull(_currentPage);
      ArgumentNullException.ThrowIfNull(Configuration);
      ArgumentNullException.ThrowIfNull(Configuration.Template);
      ArgumentNullException.ThrowIfNull(Configuration.Template.Data);

      using var image = SKImage.FromEncodedData(data);

      if (image == null)
      {
         return;
      }
      var DPI = (Configuration.PdfMetadata).RasterDpi;
      var DPI_SCALE = DPI / 72f;
      var widthPt = image.Width / DPI_SCALE;
      var heightPt = image.Height / DPI_SCALE;

      // Charts flow left to right like words. One that does not fit on the current row moves below
      // the tallest chart's total height on that row.
      if (_currentPoint.X + widthPt > BodyRect.Right)
      {
         _currentPoint.Y += _chartRowHeight + Styles.ChartGap;
         _currentPoint.X = BodyRect.Left;
         _chartRowHeight = 0;
      }

      // The chart title is looked up in Template.Data under the NameId's string key.
      var chartName = (string)Configuration.Template.Data[chartParams.NameId.ToString()];
      _lastChartTotalHeight = WriteChartPlaceholder(chartName, widthPt, heightPt, true);
      // The measured total height decides whether the whole chart, title included, moves to a new
      // page. The title is then drawn for real.
      if (_currentPoint.Y + _lastChartTotalHeight > BodyRect.Bottom)
      {
         OnNewPage();
      }
      _lastChartTotalHeight = WriteChartPlaceholder(chartName, widthPt, heightPt, false);
      // The image is bottom-aligned in the measured block, so its top is the block height minus
      // the image height below the cursor, which leaves the title above it.
      var imageRect = new SKRect()
      {
         Left = _currentPoint.X,
         Top = _currentPoint.Y + _lastChartTotalHeight - heightPt,
         Right = _currentPoint.X + widthPt,
         Bottom = _currentPoint.Y + _lastChartTotalHeight
      };
      _currentPage.DrawImage(image, imageRect);
      _chartRowHeight = Math.Max(_chartRowHeight, _lastChartTotalHeight);
      _currentPoint.X += widthPt + Styles.ChartGap;
      // After placing a chart, the row wraps early when another chart of the same width would not
      // fit on it.
      if (_currentPoint.X + widthPt > BodyRect.Right)
      {
         _currentPoint.Y += _chartRowHeight + Styles.ChartGap;
         _currentPoint.X = BodyRect.Left;
         _chartRowHeight = 0;
      }
   }

   /// <summary>
   /// Patches tspans in the SVG stream and gathers all of its text to build a typeface provider for
   /// the glyphs the chart uses. The picture is then loaded and placed with the same row flow as
   /// image charts. CullRect sizes are used as they are, without DPI scaling.
   /// </summary>
   public void WriteSvgChart(ChartParameters chartParams, Stream data)
   {
      ArgumentNullException.ThrowIfNull(data);
      ArgumentNullException.ThrowIfNull(_currentPage);
      ArgumentNullException.ThrowIfNull(Configuration);
      ArgumentNullException.ThrowIfNull(Configuration.Template);
      ArgumentNullException.ThrowIfNull(Configuration.Template.Data);

      using var svg = new SKSvg();
      using var strm = SvgManager.PatchTspan(data);
      var sb = new StringBuilder();
      SvgManager.ForEachText(strm, x => sb.Append(x));
      svg.Settings.TypefaceProviders = new List<Svg.Skia.TypefaceProviders.ITypefaceProvider>()
      {
         new SvgTypefaceProvider(sb.ToString())
      };

      using var picture = svg.Load(strm);
      ArgumentNullException.ThrowIfNull(picture);

      if (_currentPoint.X + picture.CullRect.Width > BodyRect.Right)
      {
         _currentPoint.Y += _chartRowHeight + Styles.ChartGap;
         _currentPoint.X = BodyRect.Left;
         _chartRowHeight = 0;
      }

      var chartName = (string)Configuration.Template.Data[chartParams.NameId.ToString()];
      _lastChartTotalHeight = WriteChartPlaceholder(chartName, picture.CullRect.Width, picture.CullRect.Height, true);
      if (_currentPoint.Y + _lastChartTotalHeight > BodyRect.Bottom)
      {
         OnNewPage();
      }
      _lastChartTotalHeight = WriteChartPlaceholder(chartName, picture.CullRect.Width, picture.CullRect.Height, false);
      var imagePoint = new SKPoint(
         _currentPoint.X,
         _currentPoint.Y + _lastChartTotalHeight - picture.CullRect.Height);
      _currentPage.DrawPicture(picture, imagePoint);
      _chartRowHeight = Math.Max(_chartRowHeight, _lastChartTotalHeight);
      _currentPoint.X += picture.CullRect.Width + Styles.ChartGap;
      if (_currentPoint.X + picture.CullRect.Width > BodyRect.Right)
      {
         _currentPoint.Y += _chartRowHeight + Styles.ChartGap;
         _currentPoint.X = BodyRect.Left;
         _chartRowHeight = 0;
      }
   }

   /// <summary>
   /// Draws one visual line across all cells. Y first moves to the baseline. For each cell, X gains
   /// left padding after the first column and an alignment offset from the measured text width.
   /// After drawing, X returns to the cell start and moves on by the width plus right padding. For
   /// example, right alignment with width 100, text 40 and paddings of 4 in a non-last column gives
   /// an offset of 52.
   /// </summary>
   private void DrawTableLine(
      IEnumerable<string> cells,
      float[] widths,
      TextAlign[] aligns,
      Styles.TextStyle[] textStyle,
      IDictionary<string, uint>[]? colors,
      Action<string, Styles.TextStyle>? draw = null)
   {
      ArgumentNullException.ThrowIfNull(_currentPage);

      _currentPoint.Y += textStyle.First().Paint.TextSize + Styles.TableCellTextPadding.Top;

      // The default drawer reads _currentPoint when it is called, so it follows the X updates made
      // in the loop.
      draw ??= (t, s) => _currentPage.DrawText(t, _currentPoint.X, _currentPoint.Y, s.Paint);

      var idx = 0;
      var lineWidth = widths.Length;
      foreach (var cell in cells)
      {
         var width = widths[idx];
         var align = aligns[idx];
         var color = colors?.ElementAt(idx);
         _currentPoint.X += idx > 0 ? Styles.TableCellPadding.Left : 0;
         if (!string.IsNullOrEmpty(cell))
         {
            var styles = Pdf.Utilities.GetStylesForText(cell, textStyle, color);
            var textSize = styles.Select(x =>
            {
               var(style, subText) = x;
               return style.Paint.MeasureText(subText);
            }).Sum();
            var xOffset = align switch
            {
               TextAlign.Right => width - textSize - (idx != lineWidth - 1 ? Styles.TableCellPadding.Left : 0) - Styles.TableCellPadding.Right,
               TextAlign.Center => (width - textSize - (idx != lineWidth - 1 ? Styles.TableCellPadding.Left : 0) - (idx != lineWidth - 1 ? Styles.TableCellPadding.Right : 0)) / 2,
               _ => 0f,
            };
            _currentPoint.X += xOffset;
            var startingPosition = _currentPoint.X;

            foreach (var (style, subText) in styles)
            {
               draw(subText, style);
               _currentPoint.X += style.Paint.MeasureText(subText);
            }

            _currentPoint.X = startingPosition;
            _currentPoint.X -= xOffset;
         }
         _currentPoint.X += width + Styles.TableCellPadding.Right;
         idx++;
      }
      _currentPoint.Y += Styles.TableCellTextPadding.Bottom;
      _currentPoint.X = BodyRect.Left;
   }

   /// <summary>
   /// Breaks every cell to its column width through the cached text operations. The row gets as
   /// many lines as its longest cell, and shorter cells are padded with empty strings. For example,
   /// cells of 1, 3 and 2 lines give three drawn lines. The page is checked before the row and
   /// before each line.
   /// </summary>
   private void DrawTableRow(
      IEnumerable<string> cells,
      float[] widths,
      TextAlign[] aligns,
      Styles.TextStyle[] textStyle,
      Pdf.CachedTextOperations textOp,
      IDictionary<string, uint>[]? colors,
      Action<string, Styles.TextStyle>? draw = null,
      Action? newPage = null)
   {
      ArgumentNullException.ThrowIfNull(_currentPage);

      var textCols = new List<List<string>>(widths.Length);
      var maxLine = 0;
      {
         var idx = 0;
         foreach (var cell in cells)
         {
            var width = widths[idx];
            var line = textOp.BreakWords(idx, cell, width, textStyle);
            maxLine = Math.Max(maxLine, line.Count);
            textCols.Add(line);
            idx++;
         }
      }

      _currentPoint.Y += Styles.TableCellPadding.Top;
      // Rows default to a real page break. The header measuring pass passes a no-op so that
      // measuring never opens pages.
      newPage ??= OnNewPage;
      TableRowEnsureNewPage(textStyle.First().Paint, newPage);
      for (var lineIdx = 0; lineIdx < maxLine; lineIdx++)
      {
         TableRowEnsureNewPage(textStyle.First().Paint, newPage);
         DrawTableLine(textCols.Select(line => lineIdx >= line.Count ? string.Empty : line[lineIdx]), widths, aligns, textStyle, colors, draw);
      }
      _currentPoint.Y += Styles.TableCellPadding.Bottom;
   }

   private static float GetTableRowTextHeight(SKPaint paint)
   {
      return paint.TextSize + Styles.TableCellTextPadding.Top + Styles.TableCellTextPadding.Bottom;
   }

   /// <summary>
   /// Starts a new page when one more text line plus cell padding and the header border height
   /// would reach the body bottom.
   /// </summary>
   private void TableRowEnsureNewPage(SKPaint paint, Action onNewPage)
   {
      if (_currentPoint.Y + Styles.TableCellPadding.Top + Styles.TableCellPadding.Bottom + Styles.TableHeaderBorder + GetTableRowTextHeight(paint) >= BodyRect.Bottom)
      {
         onNewPage();
      }
   }

   /// <summary>
   /// The drawer can be replaced so the measuring pass only advances Y by the border height.
   /// </summary>
   private void DrawTableHeaderBorder(Action<SKRect, SKPaint>? draw = null)
   {
      ArgumentNullException.ThrowIfNull(_currentPage);

      var paint = new SKPaint { Color = Styles.TableBorderColor };
      var rect = new SKRect
      {
         Left = BodyRect.Left,
         Top = _currentPoint.Y,
         Right = BodyRect.Right,
         Bottom = _currentPoint.Y + Styles.TableHeaderBorder
      };
      draw ??= (r, p) => _currentPage.DrawRect(r, p);
      draw(rect, paint);
      _currentPoint.Y += Styles.TableHeaderBorder;
   }

   private void DrawTableRowBorder()
   {
      ArgumentNullException.ThrowIfNull(_currentPage);

      var paint = new SKPaint { Color = Styles.TableBorderColor };
      var rect = new SKRect
      {
         Left = BodyRect.Left,
         Top = _currentPoint.Y,
         Right = BodyRect.Right,
         Bottom = _currentPoint.Y + Styles.TableRowBorder
      };
      _currentPage.DrawRect(rect, paint);
      _currentPoint.Y += Styles.TableRowBorder;
   }

   private static string[] GetDataColumns(IDataSource dataSource)
   {
      return dataSource.ColumnsDisplayName().ToArray();
   }

   /// <summary>
   /// Explicit widths are relative weights scaled to the body width, and fewer weights than columns
   /// throws. Without them, columns share the width equally. Every column except the last loses the
   /// left padding and every column except the first loses the right padding. For example, weights
   /// 1 and 1 on a body of 400 with paddings of 4 give 196 and 196.
   /// </summary>
   private float[] GetDataColumnsWidth(string[] columns, DatasetParameters parameters)
   {
      ArgumentNullException.ThrowIfNull(Configuration);
      ArgumentNullException.ThrowIfNull(Configuration.Template);

      if (parameters.Widths != null)
      {
         if (parameters.Widths.Length < columns.Length)
         {
            throw new ArgumentOutOfRangeException(nameof(parameters));
         }

         var multiplier = BodyRect.Width / parameters.Widths.Sum();
         return parameters.Widths.Select(
            (x, idx) => multiplier * x
                        - (idx == parameters.Widths.Length - 1 ? 0 : Styles.TableCellPadding.Left)
                        - (idx == 0 ? 0 : Styles.TableCellPadding.Right))
            .ToArray();
      }
      var defaultWidth = BodyRect.Width / columns.Length;
      return columns.Select(
            // Reserve space for horizontal padding.
         (x, idx) => defaultWidth
                     - (idx == columns.Length - 1 ? 0 : Styles.TableCellPadding.Left)
                     - (idx == 0 ? 0 : Styles.TableCellPadding.Right))
         .ToArray();
   }

   /// <summary>
   /// Draws group headings: the first level in GroupHeading1 and deeper levels in GroupHeading.
   /// Empty entries are skipped, which is how unchanged outer groups stay hidden. Each wrapped line
   /// is page-checked, and xOffset holds half the leading used to centre the baseline in the line.
   /// </summary>
   private void WriteGroups(IList<string> groups, Action<string, Styles.TextStyle>? draw = null, Action? newPage = null)
   {
      ArgumentNullException.ThrowIfNull(_currentPage);

      newPage ??= OnNewPage;
      draw ??= (t, s) => _currentPage.DrawText(t, _currentPoint, s.Paint);
      for (var groupIndex = 0; groupIndex < groups.Count; groupIndex++)
      {
         var textStyles = groupIndex == 0 ? Styles.GroupHeading1 : Styles.GroupHeading;
         var text = groups[groupIndex];
         if (string.IsNullOrEmpty(text))
         {
            continue;
         }
         var textStyle = Pdf.Utilities.GetStylesForText(text, textStyles).First().Item1;
         var lineBreaks = Pdf.Utilities.BreakWords(groups[groupIndex], BodyRect.Width, _breakIterators, textStyles, BreakIteratorType.UBRK_LINE);
         var xOffset = (textStyle.LineHeight - textStyle.Paint.TextSize) / 2;

         _currentPoint.Y += textStyle.Padding.Top;
         foreach (var line in lineBreaks)
         {
            if (_currentPoint.Y + textStyle.LineHeight + textStyle.Padding.Top + textStyle.Padding.Bottom >= BodyRect.Bottom)
            {
               newPage();
            }

            _currentPoint.Y += xOffset + textStyle.Paint.TextSize;
            draw(line, textStyle);
            _currentPoint.Y += xOffset;
            _currentPoint.X = BodyRect.Left;
         }
         _currentPoint.Y += textStyle.Padding.Bottom;
      }
   }

   /// <summary>
   /// Reads grouped data from Template.Data, disposing it afterwards. Group items collect names
   /// until a Source item arrives, and that source is then written under them. Only the first
   /// source writes the dataset name and honours ForcePageBreak, which is cleared on the caller's
   /// parameters. Types other than the three listed throw ArgumentOutOfRangeException.
   /// </summary>
   internal void WriteDatasets(DatasetParameters parameters)
   {
      ArgumentNullException.ThrowIfNull(_currentPage);
      ArgumentNullException.ThrowIfNull(Configuration);
      ArgumentNullException.ThrowIfNull(Configuration.Template);
      ArgumentNullException.ThrowIfNull(Configuration.Template.Data);

      var lastGroups = new List<string>();
      var groups = new List<string>();
      using var collection = (IDataSourceGroup)Configuration.Template.Data[parameters.Id.ToString()];
      var preview = true;
      foreach (var item in collection.GetData())
      {
         switch (item.Type)
         {
            case GroupDataType.Group:
               if (item.Data is string name)
               {
                  groups.Add(name);
               }
               break;
            case GroupDataType.Source:
               if (item.Data is IDataSource dataSource)
               {
                  if (lastGroups.Count == 0)
                  {
                     lastGroups.AddRange(groups);
                  }
                  //regroup groups
                  else
                  {
                     // New group names fill the deepest levels and the levels above them are
                     // blanked. For example, last groups A and B followed by the single group C
                     // give an empty first level and C, so only C is printed.
                     var changes = lastGroups.Count - groups.Count;
                     for (var i = 0; i < changes && changes > 0; i++)
                     {
                        lastGroups[i] = string.Empty;
                     }

                     for (var i = 0; i < groups.Count && changes + i < lastGroups.Count; i++)
                     {
                        lastGroups[changes + i] = groups[i];
                     }
                  }
                  WriteDataset(lastGroups, parameters, dataSource, preview);
                  preview = false;
                  parameters.ForcePageBreak = false;
               }
               groups.Clear();
               break;
            default:
               throw new ArgumentOutOfRangeException(nameof(item.Type));
            case GroupDataType.None:
               break;
         }
      }
   }

   /// <summary>
   /// Runs a measuring pass first: the name, groups and header are laid out with no-op drawers. If
   /// the first row would not then fit, a new page starts; otherwise Y goes back to where the table
   /// began. The content is then drawn for real, followed by the rows.
   /// </summary>
   private void WriteDataset(IList<string> groups, DatasetParameters parameters, IDataSource dataSource, bool writeDatasetName)
   {
      if (parameters.ForcePageBreak)
      {
         OnNewPage();
      }

      var yPosTableStart = _currentPoint.Y;

      if (writeDatasetName && parameters.Name != null)
      {
         WriteDatasetName(parameters.Name, true);
      }
      WriteGroups(groups, parameters, true);
      WriteDatasetColumns(parameters,
         dataSource,
         (s, p) => { },
         (r, p) => { },
         () => { });

      //check there is space for the first row once it is aligned with the header
      var firstRowStyle = Styles.TableRow.First();
      // The first row's line height, its padding, the cell padding and two row borders must fit
      // below the measured header. Ceiling rounds the cursor and the border height up, so a
      // fractional remainder counts as used.
      if (Math.Ceiling(_currentPoint.Y) + firstRowStyle.LineHeight + firstRowStyle.Padding.Top + firstRowStyle.Padding.Bottom + Styles.TableCellPadding.Top + Styles.TableCellPadding.Bottom + Math.Ceiling(2 * Styles.TableRowBorder) > BodyRect.Bottom)
      {
         OnNewPage();
      }
      else //otherwise revert changes move to original new page position
      {
         _currentPoint.Y = yPosTableStart;
      }

      if (writeDatasetName && parameters.Name != null)
      {
         WriteDatasetName(parameters.Name, false);
      }
      WriteGroups(groups, parameters);
      var (widths, aligns) = WriteDatasetColumns(parameters,
         dataSource,
         null,
         null,
         null);

      WriteDatasetRows(parameters, dataSource, widths, aligns);
   }

   /// <summary>
   /// In fake mode, both the drawer and the page break are no-ops, so the pass only moves Y.
   /// </summary>
   private void WriteGroups(IList<string> groups, DatasetParameters parameters, bool useFakeDrawer = false)
   {
      if (useFakeDrawer)
      {
         WriteGroups(groups, (t, s) => { }, () => { });
         return;
      }
      WriteGroups(groups);
   }

   /// <summary>
   /// Starts a new page when the text size plus a line height plus bottom padding would reach the
   /// body bottom.
   /// </summary>
   private void TextEnsureNewPage(Styles.TextStyle style)
   {
      if (_currentPoint.Y + style.Paint.TextSize + style.LineHeight + style.Padding.Bottom >= BodyRect.Bottom)
      {
         OnNewPage();
      }
   }

   /// <summary>
   /// Splits the text into styled runs. The first run's style sets the vertical metrics. Y moves to
   /// the baseline at the text size plus half the leading, and after the runs it moves by the other
   /// half, for a full line height in total. For example, size 12 with line height 18 moves Y by 15
   /// and then 3. X moves by each run's measured width.
   /// </summary>
   private void DrawText(string text, Styles.TextStyle[] styles, bool useFakeDrawer = false)
   {
      ArgumentNullException.ThrowIfNull(_currentPage);

      var styledText = Pdf.Utilities.GetStylesForText(
         text: text,
         textStyle: styles);
      var textStyle = styledText.First().Item1;

      _currentPoint.Y += textStyle.Paint.TextSize + ((textStyle.LineHeight - textStyle.Paint.TextSize) / 2);
      foreach (var (style, subText) in styledText)
      {
         if (!useFakeDrawer)
         {
            _currentPage.DrawText(subText, _currentPoint, style.Paint);
         }
         _currentPoint.X += style.Paint.MeasureText(subText);
      }
      _currentPoint.Y += (textStyle.LineHeight - textStyle.Paint.TextSize) / 2;
   }

   /// <summary>
   /// Writes the dataset name in Heading2 with top padding unless at the body top. In fake mode
   /// page checks are skipped, so the measuring pass never opens pages.
   /// </summary>
   private void WriteDatasetName(string name, bool useFakeDrawer = false)
   {
      ArgumentNullException.ThrowIfNull(_currentPage);

      var textStyles = Styles.Heading2;
      var textStyle = Styles.Heading2.First();

      if (Math.Abs(_currentPoint.Y - BodyRect.Top) > Styles.PtToPixels(1))
      {
         _currentPoint.Y += textStyle.Padding.Top;
      }
      var lineBreaks = Pdf.Utilities.BreakWords(name, BodyRect.Width, _breakIterators, textStyles, BreakIteratorType.UBRK_LINE);

      foreach (var text in lineBreaks)
      {
         if (!useFakeDrawer)
         {
            TextEnsureNewPage(textStyle);
         }
         DrawText(text, textStyles, useFakeDrawer);
         _currentPoint.X = BodyRect.Left;
      }
   }

   /// <summary>
   /// Computes column widths and alignments, which default to TableTextAlign for each column. It
   /// draws the header row with the TableHeader style and a fresh text cache, then the header
   /// border, and returns the widths and alignments for the data rows.
   /// </summary>
   private (float[] widths, TextAlign[] aligns) WriteDatasetColumns(DatasetParameters parameters, IDataSource dataSource, Action<string, Styles.TextStyle>? draw = null, Action<SKRect, SKPaint>? drawBorder = null, Action? newPage = null)
   {
      var columns = GetDataColumns(dataSource);
      var widths = GetDataColumnsWidth(columns, parameters);
      var defaultAligns = columns.Select(_ => Styles.TableTextAlign).ToArray();
      var aligns = parameters.Aligns ?? defaultAligns;
      var textOp = new Pdf.CachedTextOperations(widths.Length, _breakIterators);
      _currentPoint.Y += Styles.TablePadding.Top;
      DrawTableRow(
         cells: columns,
         widths: widths,
         aligns: aligns,
         textStyle: Styles.TableHeader,
         textOp: textOp,
         colors: parameters.Colors,
         draw: draw,
         newPage: newPage);
      DrawTableHeaderBorder(drawBorder);

      return (widths, aligns);
   }

   /// <summary>
   /// Advances the data source with Next and draws each row followed by a row border. One text
   /// cache is shared by all rows, and its statistics are added once the rows are done.
   /// </summary>
   private void WriteDatasetRows(DatasetParameters parameters, IDataSource dataSource, float[] widths, TextAlign[] aligns)
   {
      var textOp = new Pdf.CachedTextOperations(widths.Length, _breakIterators);
      while (dataSource.Next())
      {
         var enumerable = dataSource.RowValues();
         DrawTableRow(
            cells: enumerable,
            widths: widths,
            aligns: aligns,
            textStyle: Styles.TableRow,
            textOp: textOp,
            parameters.Colors);
         DrawTableRowBorder();
      }

      _stat.AddRowStatistics(textOp.GetStatistics());

      _currentPoint.Y += Styles.TablePadding.Bottom;
   }

   /// <summary>
   /// Applies indent and section name to the most recently added definition item, so a term must
   /// already exist.
   /// </summary>
   public void ApplyDefinitionItemParameters(RendererDefinitionItemParameters parameters)
   {
      var item = _definitionList.Last().Item2;
      item.Indent = parameters.Indent;
      item.SectionName = parameters.SectionName;
   }

   /// <summary>
   /// Builds the watermark layer on the first call only, so later text is ignored. It draws the
   /// layer on the current page now, and OnNewPage adds it to each later page.
   /// </summary>
   public void WriteWatermark(WatermarkParameters parameters)
   {
      ArgumentNullException.ThrowIfNull(parameters.Text);

      _watermark ??= CreateWatermarkLayerImage(parameters.Text);
      WriteWatermark();
   }

   private void WriteWatermark()
   {
      if (_watermark == null)
      {
         return;
      }

      ArgumentNullException.ThrowIfNull(_currentPage);
      _currentPage.DrawImage(_watermark, 0, 0);
   }

   /// <summary>
   /// Tiles the rotated stamp over a page-sized surface. Counts come from integer division, and the
   /// leftover space is shared between stamps. For example, a page 600 wide with a stamp 250 wide
   /// gives 2 stamps and a margin of 100 / (2 − 1) = 100, so the stamps start at 0 and 350.
   /// </summary>
   private SKImage CreateWatermarkLayerImage(string text)
   {
      ArgumentNullException.ThrowIfNull(_currentPage);
      ArgumentNullException.ThrowIfNull(Configuration);

      using var watermark = CreateWatermark(text);
      using var surface = SKSurface.Create(
         new SKImageInfo((int)Configuration.PageWidth, (int)Configuration.PageHeight, SKColorType.Bgra8888, SKAlphaType.Premul));
      using var canvas = surface.Canvas;

      var stampXCount = (int)Configuration.PageWidth / watermark.Width;
      var stampYCount = (int)Configuration.PageHeight / watermark.Height;
      var stampMarginX = Configuration.PageWidth % watermark.Width / (stampXCount - 1);
      var stampMarginY = Configuration.PageHeight % watermark.Height / (stampYCount - 1);
      var stampPoint = new SKPoint();

      for (var yIdx = 0; yIdx < stampYCount; yIdx++)
      {
         for (var xIdx = 0; xIdx < stampXCount; xIdx++)
         {
            canvas.DrawImage(watermark, stampPoint);
            stampPoint.X += watermark.Width + stampMarginX;
         }
         stampPoint.X = 0;
         stampPoint.Y += watermark.Height + stampMarginY;
      }
      return surface.Snapshot();
   }

   /// <summary>
   /// The surface is √2 times WatermarkRect in each direction, so the slanted text has room.
   /// Rotation is about the centre of WatermarkRect, and Save and Restore keep it from affecting
   /// later drawing. The wrapped lines are centred horizontally in the rect width, and the block is
   /// centred vertically in the surface.
   /// </summary>
   private SKImage CreateWatermark(string text)
   {
      ArgumentNullException.ThrowIfNull(Configuration);
      var imageInfo = new SKImageInfo(
         (int)(Styles.WatermarkRect.Width * Math.Sqrt(2)), (int)(Styles.WatermarkRect.Height * Math.Sqrt(2)),
         SKColorType.Bgra8888,
         SKAlphaType.Premul);

      using var surface = SKSurface.Create(imageInfo);
      using var canvas = surface.Canvas;

      var textStyles = Styles.Watermark;
      var textStyle = Styles.Watermark.First();
      var lineBreaks = Pdf.Utilities.BreakWords(text, Styles.WatermarkRect.Width - textStyle.Padding.Left + textStyle.Padding.Right, _breakIterators, textStyles, BreakIteratorType.UBRK_LINE);

      canvas.Clear(SKColors.Transparent);
      canvas.Save();
      canvas.RotateDegrees(
         Styles.WatermarkSlant,
         Styles.WatermarkRect.Width / 2,
         Styles.WatermarkRect.Height / 2);

      var textPoint = new SKPoint(
         0,
         (imageInfo.Height - (lineBreaks.Count * textStyle.LineHeight)) / 2);
      var xOffset = (textStyle.LineHeight - textStyle.Paint.TextSize) / 2;
      foreach (var line in lineBreaks)
      {
         textPoint.Y += textStyle.Padding.Top + xOffset + textStyle.Paint.TextSize;
         canvas.DrawText(
            text: line,
            x: (Styles.WatermarkRect.Width - textStyle.Paint.MeasureText(line)) / 2,
            y: textPoint.Y,
            paint: textStyle.Paint);
         textPoint.Y += textStyle.Padding.Bottom + xOffset;
      }

      canvas.Restore();

      return surface.Snapshot();
   }

   /// <summary>
   /// Fills the background for numLines body lines plus text padding. The bottom is clamped above
   /// the body bottom, and the rest of the block is redrawn on the next page for the remaining
   /// lines.
   /// </summary>
   private void DrawExceptionsAndWarningsBackground(int numLines)
   {
      ArgumentNullException.ThrowIfNull(_currentPage);

      var paint = new SKPaint(){Color = Styles.ExceptionsAndWarningsBackgoundColor};
      var rect = new SKRect()
      {
         Left = BodyRect.Left,
         Top = _currentPoint.Y,
         Right = BodyRect.Right,
         Bottom = Math.Min(_currentPoint.Y + (Styles.BodyText.First().LineHeight * numLines) +
                         Styles.ExceptionsAndWarningsTextPadding.Top + Styles.ExceptionsAndWarningsTextPadding.Bottom,
            BodyRect.Bottom - Styles.ExceptionsAndWarningsTextPadding.Bottom)
      };
      _currentPage.DrawRect(rect, paint);
   }

   /// <summary>
   /// Draws the title in Heading2, moving to a new page first when it would not fit. Each clause
   /// from Template.Data is then split on line endings, and every piece is wrapped to the padded
   /// inner width. Each clause gets outer padding, a background sized for all of its lines and text
   /// padding. When a line would reach the bottom, a new page starts and the background is redrawn
   /// for the lines left.
   /// </summary>
   public void WriteExceptionsAndWarnings(ExceptionsAndWarningsParameters parameters)
   {
      ArgumentNullException.ThrowIfNull(_currentPage);
      ArgumentNullException.ThrowIfNull(Configuration);
      ArgumentNullException.ThrowIfNull(Configuration.Template);
      ArgumentNullException.ThrowIfNull(Configuration.Template.Data);
      ArgumentNullException.ThrowIfNull(parameters.Title);

      var textStyle = Styles.Heading2.First();
      var paddingTop = Math.Abs(_currentPoint.Y - BodyRect.Top) > Styles.PtToPixels(1) ? textStyle.Padding.Top : 0;
      if (_currentPoint.Y + textStyle.LineHeight + paddingTop + textStyle.Padding.Bottom > BodyRect.Bottom)
      {
         OnNewPage();
         paddingTop = 0;
      }
      var xOffset = (textStyle.LineHeight - textStyle.Paint.TextSize) / 2;
      _currentPoint.Y += paddingTop + textStyle.Paint.TextSize + xOffset;
      _currentPage.DrawText(parameters.Title, _currentPoint, textStyle.Paint);
      _currentPoint.Y += textStyle.Padding.Bottom + xOffset;

      var warningStyle = Styles.BodyText.First();
      var clauses = (IEnumerable<string>)Configuration.Template.Data[parameters.Id.ToString()];
      xOffset = (warningStyle.LineHeight - warningStyle.Paint.TextSize) / 2;
      foreach (var warning in clauses)
      {
         // Split by carriage returns then break the lines down.
         var lineBreaks = warning.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).SelectMany(x => Pdf.Utilities.BreakWords(x, BodyRect.Width - Styles.ExceptionsAndWarningsTextPadding.Left - Styles.ExceptionsAndWarningsTextPadding.Right, _breakIterators, new[] { warningStyle }, BreakIteratorType.UBRK_LINE)).ToArray();
         _currentPoint.Y += Styles.ExceptionsAndWarningsPadding.Top;
         DrawExceptionsAndWarningsBackground(lineBreaks.Length);
         _currentPoint.Y += Styles.ExceptionsAndWarningsTextPadding.Top;
         for (var lineIndex = 0; lineIndex < lineBreaks.Length; lineIndex++)
         {
            var line = lineBreaks[lineIndex];
            if (_currentPoint.Y + warningStyle.LineHeight + warningStyle.Padding.Top + warningStyle.Padding.Bottom >= BodyRect.Bottom)
            {
               OnNewPage();
               DrawExceptionsAndWarningsBackground(lineBreaks.Length - lineIndex);
               _currentPoint.Y += Styles.ExceptionsAndWarningsPadding.Bottom;
            }
            _currentPoint.X = BodyRect.Left + Styles.ExceptionsAndWarningsTextPadding.Left;
            _currentPoint.Y += xOffset + warningStyle.Paint.TextSize;
            _currentPage.DrawText(line, _currentPoint, warningStyle.Paint);
            _currentPoint.Y += xOffset;
         }
         _currentPoint.Y += Styles.ExceptionsAndWarningsPadding.Bottom;
      }
      _currentPoint.X = BodyRect.Left;
   }

   /// <summary>
   /// Template.Data holds a chart type and stream pair under the Id's string key. The stream is
   /// disposed after dispatch, and ChartType.None or an unknown type throws
   /// InvalidOperationException.
   /// </summary>
   public void WriteChart(ChartParameters parameters)
   {
      ArgumentNullException.ThrowIfNull(Configuration);
      ArgumentNullException.ThrowIfNull(Configuration.Template);
      ArgumentNullException.ThrowIfNull(Configuration.Template.Data);

      var (type, data) = ((ChartType,  Stream?))Configuration.Template.Data[parameters.Id.ToString()];
      ArgumentNullException.ThrowIfNull(data);

      using (data)
      {
         switch (type)
         {
            case ChartType.Png:
               WriteImageChart(parameters, data);
               break;
            case ChartType.Svg:
               WriteSvgChart(parameters, data);
               break;
            case ChartType.None:
            default:
               throw new InvalidOperationException($"{nameof(type)}");
         }
      }
   }

   public PdfRendererStat GetStatistics() => _stat;

   /// <summary>
   /// Releases the document and the watermark image when they were created, and then the shared
   /// break iterators.
   /// </summary>
   public void Dispose()
   {
      _document?.Dispose();
      _watermark?.Dispose();
      _breakIterators.Dispose();
   }
}
