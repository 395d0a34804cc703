using System.Text;
using DataSetLib;
using HandlebarsDotNet;
using MelneRio.Reporter.DocGen;
using MelneRio.Reporter.DocGen.Extensions;
using MelneRio.Reporter.DocGen.Interfaces;
using Cyleno.Reporter.ReportProcessing.Rendering.Configuration.Table;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Utils;
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Immutable;
using Markdig;
using Cyleno.Reporter.Shared.Infos.WebView.Sections;
using HandlebarsStyles = MelneRio.Reporter.DocGen.Styles;

namespace Cyleno.Reporter.ReportProcessing.Rendering;

public class PdfReportTemplateBuilder
{
    private static readonly char[] MarkdownSpecialChars = ['\\', '`', '*', '_', '{', '}', '[', ']', '(', ')', '#', '+', '-', '.', '!', '|', '>', '<', '~', '=', ':', ';', '"', '\''];

    private readonly PdfTemplate _template = new()
    {
        Data = [],
        Markdown = string.Empty,
        SumColumnsWidth = 0
    };
    
    private readonly StringBuilder _md = new();
    
    private readonly List<ChartCapturingTask> _chartCapturingTasks = [];

    private float _widthMm;
    private bool _useActualWidth;
    private bool _exceptionsAndWarningsExists;
    private float _rasterDpi;
    private bool _brandingImageExists;

    public event EventHandler<Stream>? ChartCaptured;

    public PdfReportTemplateBuilder AddImage(string path)
    {
        _md.Append($"![]({path}){Environment.NewLine}{Environment.NewLine}");
        return this;
    }
    
    public PdfReportTemplateBuilder AddCustomContainerBrandingImage(Stream image, int width, int height)
    {
        ArgumentNullException.ThrowIfNull(_template.Data);

        if (_brandingImageExists)
        {
            return this;
        }

        var container = new ImageParameters
        {
            Id = Guid.NewGuid(),
            Width = width,
            Height = height
        };

        _md.Append($":::branding-image {JsonConvert.SerializeObject(container)}{Environment.NewLine}:::{Environment.NewLine}{Environment.NewLine}");
        _template.Data[container.Id.ToString()] = image;
        _brandingImageExists = true;

        return this;
    }

    public PdfReportTemplateBuilder AddChartCapturingTask(string name, ChartCapturingTask capturingTask)
    {
        ArgumentNullException.ThrowIfNull(_template.Data);

        var parameters = new ChartParameters
        {
            Id = Guid.NewGuid(),
            NameId = Guid.NewGuid()
        };

        capturingTask.Id = parameters.Id;

        _chartCapturingTasks.Add(capturingTask);
        _md.Append($":::chart {JsonConvert.SerializeObject(parameters)}{Environment.NewLine}:::{Environment.NewLine}");
        _template.Data[parameters.NameId.ToString()] = name;
        
        return this;
    }

    public PdfReportTemplateBuilder AddTitle(string title)
    {
        _md.Append($"# {EscapeMarkdown(title)}{Environment.NewLine}{Environment.NewLine}");
            
        return this;
    }

    public PdfReportTemplateBuilder AddDescription(string description)
    {
        _md.Append($"{EscapeMarkdown(description)}{Environment.NewLine}{Environment.NewLine}");
            
        return this;
    }

    public PdfReportTemplateBuilder AddReportParameters(IEnumerable<WebViewParameterSectionEntry> parameters)
    {
        _md.Append($"## Report Parameters{Environment.NewLine}{Environment.NewLine}");
            
        foreach (var p in parameters)
        {
            AddDefinition(p.Name ?? "", p.Value ?? "", null);
        }

        _md.Append($"{Environment.NewLine}{Environment.NewLine}");
        AddImage(path: null);
            
        return this;
    }

    public PdfReportTemplateBuilder AddReportSummary(IList<WebViewSummarySectionInfo> summarySectionsData)
    {
        _md.Append($"## Summary{Environment.NewLine}{Environment.NewLine}");
        foreach (var sectionInfo in summarySectionsData)
        {
            string? sectionName = sectionInfo.Name;
            foreach (var parameter in sectionInfo.Data)
            {
                if (parameter == null) continue;
                        
                AddDefinition(parameter.Name ?? "", parameter.Value ?? "", new RendererDefinitionItemParameters
                {
                    SectionName = sectionName,
                    Indent = (int)parameter.Indent
                });
                sectionName = null;
            }
        }

        _md.Append($"{Environment.NewLine}{Environment.NewLine}");
        AddImage(path: null);

        return this;
    }

    public PdfReportTemplateBuilder AddDetails()
    {
        _md.Append($"###### Details");

        return this;
    }

    public PdfReportTemplateBuilder AddDefinition(string name, string definition, RendererDefinitionItemParameters? parameters)
    {
        string sectionNameParameter
            = string.IsNullOrEmpty(parameters?.SectionName)
                ? ""
                : $"SectionName=\"{EscapeMarkdown(parameters.SectionName)}\"";
        
        _md.Append($"{EscapeMarkdown(name)}{(name.EndsWith(':') ? "" : ":")}{{Indent=\"{parameters?.Indent}\" {sectionNameParameter}}}{Environment.NewLine}:   {EscapeMarkdown(definition)}{Environment.NewLine}{Environment.NewLine}");

        return this;
    }

    public PdfReportTemplateBuilder AddPageBreak()
    {
        AddImage(path: null);
        _md.Append($":::page-break-after{Environment.NewLine}:::{Environment.NewLine}");
            
        return this;
    }

    public PdfReportTemplateBuilder AddClassifiedContentBanner(ClassifiedContentBannerParameters parameters)
    {
        _md.Append($":::classified-content-banner {JsonConvert.SerializeObject(parameters)}{Environment.NewLine}:::{Environment.NewLine}{Environment.NewLine}");

        return this;
    }

    public PdfReportTemplateBuilder AddDocumentInformation(DocumentInformationParameters parameters)
    {
        _md.Append($":::document-information {JsonConvert.SerializeObject(parameters)}{Environment.NewLine}:::{Environment.NewLine}{Environment.NewLine}");

        return this;
    }

    public PdfReportTemplateBuilder AddTableDataset(string datasetName, IDataSourceGroup table, TableSectionConfiguration config, bool isParametersOrSummaryExist)
    {
        ArgumentNullException.ThrowIfNull(_template.Data);

        var columns = new List<float>();
        var aligns = new List<TextAlign>();
        var colorMappings = new List<IDictionary<string, uint>>();

        config.Columns.Where(c => c.Visible)
            .ForEach(c =>
            {
                columns.Add(c.Size);
                aligns.Add(ToTextAlign(c.Align));
                
                var colorMapping = c.ColorMap.Length == 0 ? (IDictionary<string, uint>)ImmutableDictionary<string, uint>.Empty : c.ColorMap.ToDictionary(k => k.Value, v => ColorsConversion.ConvertColor(v.Color));
                colorMappings.Add(colorMapping);
            });

        var tableParameters = new DatasetParameters
        {
            Id = Guid.NewGuid(),
            Name = datasetName,
            Widths = columns.ToArray(),
            Aligns = aligns.ToArray(),
            ForcePageBreak = isParametersOrSummaryExist,
            Colors = colorMappings.ToArray()
        };

        _md.AppendLine($":::dataset {JsonConvert.SerializeObject(tableParameters)}{Environment.NewLine}:::");
        _md.AppendLine();

        _template.SumColumnsWidth = Math.Max(_template.SumColumnsWidth, tableParameters.Widths.Sum());
        _template.Data[tableParameters.Id.ToString()] = table;

        return this;
    }

    public PdfReportTemplateBuilder AddWatermark(WatermarkParameters parameters)
    {
        _md.Append($":::watermark {JsonConvert.SerializeObject(parameters)}{Environment.NewLine}:::{Environment.NewLine}{Environment.NewLine}");
        return this;
    }

    public PdfReportTemplateBuilder EnsureExceptionsAndWarnings(string title, IEnumerable<string> exceptionsAndWarnings)
    {
        if (_exceptionsAndWarningsExists || !exceptionsAndWarnings.Any())
        {
            return this;
        }

        ArgumentNullException.ThrowIfNull(_template.Data);

        var container = new ExceptionsAndWarningsParameters
        {
            Id = Guid.NewGuid(),
            Title = title
        };

        AddImage(path: null);
        _md.Append($":::exceptions-and-warnings {JsonConvert.SerializeObject(container)}{Environment.NewLine}:::{Environment.NewLine}{Environment.NewLine}");
        _template.Data[container.Id.ToString()] = exceptionsAndWarnings;
        _exceptionsAndWarningsExists = true;

        return this;
    }

    public PdfReportTemplateBuilder SetPageParameters(float widthMm, bool useActualWidth, float rasterDpi)
    {
        _widthMm = widthMm;
        _useActualWidth = useActualWidth;
        _rasterDpi = rasterDpi;

        return this;
    }

    internal static TextAlign ToTextAlign(Models.WebView.Template.Table.TableColumnAlign tableColumnAlign)
        => tableColumnAlign switch
        {
            Models.WebView.Template.Table.TableColumnAlign.None => TextAlign.None,
            Models.WebView.Template.Table.TableColumnAlign.Left => TextAlign.Left,
            Models.WebView.Template.Table.TableColumnAlign.Right => TextAlign.Right,
            Models.WebView.Template.Table.TableColumnAlign.Center => TextAlign.Center,
            _ => throw new ArgumentOutOfRangeException(nameof(tableColumnAlign))
        };

    protected virtual void OnChartCaptured(Stream chartStream)
    {
        ChartCaptured?.Invoke(this, chartStream);
    }

    public class ChartCapturingParams
    {
        public string SectionId { get; set; }

        public Guid SessionId { get; set; }

        public Guid ResourceId { get; set; }

        public Guid? NestedResourceId { get; set; }

        public int ReportPackId { get; set; }

        public int TemplateId { get; set; }

        public int? SharedReportId { get; set; }

        public string ChartId { get; set; }

        public string VirtualChartId { get; set; }
        
        public CaptureFormatType FormatType { get; set; } = CaptureFormatType.Png;

        public int Width { get; set; }

        public int Height { get; set; }

        public byte[] ChartStub { get; set; }

        public CancellationToken CancellationToken { get; set; }

        public string Size { get; set; }
    }

    public class ChartCapturingTask
    {
        public Guid Id { get; set; }

        public Func<ChartCapturingParams, Task<Stream?>> CapturingTask { get; set; }

        public ChartCapturingParams Params { get; set; }
    }

    public async Task<PdfTemplate> Build() 
    {
        ArgumentNullException.ThrowIfNull(_template.Data);

        var mediumWidth = (_useActualWidth
            ? Math.Max(_template.SumColumnsWidth, HandlebarsStyles.MmToPixels(_widthMm))
            : HandlebarsStyles.MmToPixels(_widthMm)) - HandlebarsStyles.DocumentPadding.Left - HandlebarsStyles.DocumentPadding.Right;

        var smallWidth = (mediumWidth - HandlebarsStyles.ChartGap) / 2;
        
        var rasterScale = _rasterDpi / 72f; // PDF uses 72 DPI as a base.

        _chartCapturingTasks.ForEach(x =>
        {
            var parameters = x.Params;

            parameters.Width = (int)(x.Params.Size switch
            {
                "s" => x.Params.FormatType != CaptureFormatType.Png ? smallWidth : smallWidth * rasterScale,
                "m" => x.Params.FormatType != CaptureFormatType.Png ? mediumWidth : mediumWidth * rasterScale,
                _ => x.Params.FormatType != CaptureFormatType.Png ? x.Params.Width : x.Params.Width * rasterScale
            });

            if (x.Params.FormatType == CaptureFormatType.Png)
            {
                x.Params.Height = (int)(x.Params.Height * rasterScale);
            }
        });

        var tasks = _chartCapturingTasks.Select(x => (task: x.CapturingTask(x.Params), uid: x.Id)).ToList();

        for (int i = 0; i < tasks.Count; i++)
        {
            var (task, uid) = tasks[i];
            var chartStream = await task;

            var capturingTask = _chartCapturingTasks.ElementAt(i);

            if (chartStream == null)
            {
                chartStream = new MemoryStream(
                    ChartStub.GetChartStub(
                        (int)(capturingTask.Params.Width / rasterScale),
                        (int)(capturingTask.Params.Height / rasterScale),
                        capturingTask.Params.ChartStub)
                    );
                
                _template.Data[uid.ToString()] = (ChartType.Svg, chartStream);
            } 
            else
            {
                _template.Data[uid.ToString()] = (ToChartType(capturingTask.Params.FormatType), chartStream);
            }
            
            OnChartCaptured(chartStream);
        }

        var handlebars = Handlebars.Compile(_md.Replace("\\", "\\\\").ToString());
        _template.Markdown = handlebars.Invoke(_template.Data, null);

        return _template;
    }

    private static ChartType ToChartType(CaptureFormatType type) => type switch
    {
        CaptureFormatType.Svg => ChartType.Svg,
        CaptureFormatType.Png => ChartType.Png,
        _ => throw new ArgumentOutOfRangeException(nameof(type)),
    };
    
    private static string EscapeMarkdown(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }

        var sb = new StringBuilder();

        for (var i = 0; i < text.Length; i++)
        {
            var c = text[i];
                
            if (Array.Exists(MarkdownSpecialChars, element => element == c))
            {
                if (c == '-' && i > 0 && !Environment.NewLine.Contains(text[i - 1]))
                {
                    sb.Append(c);
                    continue;
                }
                    
                sb.Append('\\');
            }
                
            sb.Append(c);
        }

        return sb.ToString();
    }
}
