/*
 * Serves and manages stored image and file resources over HTTP: dashboard icons, the report header
 * branding image, and downloadable files kept on disk. Uploaded images all pass through
 * SanitizeInputImage, which validates size and extension, decodes the image, and re-encodes it as
 * a size-capped PNG; only small animated GIFs are kept as they are. Dashboard icons are stored as
 * ResourceLibrary rows, each linked to a DashboardImage row. The branding image lives on the
 * single ServerSetting row, which GetReportServerSettings loads. Every action opens its own
 * ReporterDbContext and disposes it when the action ends.
 */
using Autofac;
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Swashbuckle.AspNetCore.Annotations;
using MelneRio.TokenProvider;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Extensions;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Audit.Collections;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.WebApiService.Extensions;
using Cyleno.Reporter.Entities.Reporter.Resources;
using System.Security.Cryptography;
using System.Linq.Expressions;
using Cyleno.Reporter.Entities.Reporter.Dashboards;
using Cyleno.StructuredLogging;
using Serilog;
using Cyleno.Reporter.Entities.Reporter.Server;
using MelneRio.Enums;
using Cyleno.Reporter.WebApiService.Filters;
using SelvoVio;
using System.Text.Json;

namespace Cyleno.Reporter.WebApiService.Controllers;

[Authorize]
[Route("resources")]
[Produces("application/json")]
[Consumes("application/json")]
[ApiVersion("2.1", Deprecated = true)]
[ApiVersion("2.2")]
[ApiVersion("2.3")]
public class ResourcesController : BaseController
{
    private readonly IAccessTokenProvider _accessTokenProvider;
    private readonly IFileStorageService _fileStorageService;
    private readonly IAuditService _auditService;
    private readonly ILogger _logger;

    /// <summary>
    /// Only the token provider, file storage and audit service come from injection; the logger is
    /// fetched from LogProvider.
    /// </summary>
    public ResourcesController(IAccessTokenProvider accessTokenProvider, IFileStorageService fileStorageService, IAuditService auditService)
    {
        _accessTokenProvider = accessTokenProvider;
        _fileStorageService = fileStorageService;
        _auditService = auditService;
        _logger = LogProvider.GetLogger();
    }

    /// <summary>
    /// Extension whitelists built from ResourceTypeEnum member names, so they are lowercase names
    /// without a leading dot, matching the lowercased extension that SanitizeInputImage compares
    /// against.
    /// </summary>
    private static class Constants
    {
        /// <summary>
        /// The five image types accepted for dashboard icon uploads.
        /// </summary>
        public static readonly string[] AllowedImageExtensions =
        {
            Enum.GetName(typeof(ResourceTypeEnum), ResourceTypeEnum.jpg),
            Enum.GetName(typeof(ResourceTypeEnum), ResourceTypeEnum.png),
            Enum.GetName(typeof(ResourceTypeEnum), ResourceTypeEnum.svg),
            Enum.GetName(typeof(ResourceTypeEnum), ResourceTypeEnum.gif),
            Enum.GetName(typeof(ResourceTypeEnum), ResourceTypeEnum.ico)
        };

        public static readonly string[] AllowedExtensions = Enum.GetNames(typeof(ResourceTypeEnum));
    }

    /// <summary>
    /// Response body of GetReportBrandingImage; it carries only the stored name, never the image
    /// bytes.
    /// </summary>
    private class ReportBrandingImageInfo
    {
        public string ImageName { get; set; }
    }

    private class ResourceInfo
    {
        public int ResourceId { get; set; }
    }

    /// <summary>
    /// IsCustom is nullable because it copies the nullable Custom flag of DashboardImage.
    /// </summary>
    private class DashboardImageInfo : ResourceInfo
    {
        public string ResourceUrl { get; set; }

        public bool? IsCustom { get; set; }
    }

    [Route("{resourceId:int}")]
    [IgnoreRoles]
    [IgnoreLicense]
    [HttpGet]
    [AllowAnonymous]
    [ApiExplorerSettings(IgnoreApi = true)]
    [SwaggerResponse(200, "Success", typeof(FileContentResult))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [Produces("application/octet-stream")]
    [SwaggerOperation(Tags = new[] { "Resources" })]
    [ResponseCache(Location = ResponseCacheLocation.Client, Duration = 86400)]
    public async Task<IActionResult> GetResource(int resourceId)
    {
        // Anonymous endpoint returning raw resource bytes; clients may cache the response for
        // 86400 seconds, which is one day.
        await using var reporterDbContext = new ReporterDbContext();

        // Soft-deleted rows (Deleted set) are filtered out before matching the id, so they answer
        // 404 just like unknown ids.
        var resource = await reporterDbContext.ResourceLibraries
            .AsNoTracking()
            .Where(r => r.Deleted == null)
            .Select(r => new
            {
                r.Id,
                r.Data,
                r.Filename
            })
            .SingleOrDefaultAsync(r => r.Id == resourceId, RequestCancel);

        if (resource == null)
        {
            _logger.Information($"Cannot find a resource {resourceId}");
            return NotFound();
        }

        // The MIME type comes from the stored file name's extension, not from the bytes.
        return File(resource.Data, resource.Filename.GetMimeType(_logger));
    }

    [AllowAnonymous]
    [HttpGet]
    [Route("dashboardImages")]
    [AllowRoles(AccessTokenRole.Configuration, AccessTokenRole.Dashboards)]
    [AllowLicense(LicenseType.Trial, LicenseType.Free, LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(IEnumerable<DashboardImageInfo>))]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Resources" })]
    public async Task<IActionResult> GetDashboardsImages()
    {
        await using var reporterDbContext = new ReporterDbContext();

        // Only non-deleted resources that have a DashboardImage row are listed; both default and
        // custom icons are included.
        var result = await reporterDbContext.ResourceLibraries
            .AsNoTracking()
            .Include(r => r.DashboardImage)
            .Where(r => r.Deleted == null && r.DashboardImage != null)
            .Select(r => new
            {
                r.Id,
                r.DashboardImage.Custom
            })
            .ToListAsync(RequestCancel);

        _auditService.ReportDataAccess(AuditSource.GetSource(), "Dashboard graphics have been retrieved");

        // ResourceUrl is a relative path pinned to the v2.3 route of GetResource, whatever API
        // version served this request.
        return Ok(result.Select(r => new DashboardImageInfo
        {
            ResourceId = r.Id,
            ResourceUrl = $"/api/v2.3/resources/{r.Id}",
            IsCustom = r.Custom
        }));
    }

    [HttpGet]
    [Route("reportBrandings")]
    [AllowRoles(AccessTokenRole.Configuration, AccessTokenRole.Reports)]
    [AllowLicense(LicenseType.Trial, LicenseType.Free, LicenseType.Full)]
    [SwaggerResponse(200, "Success", typeof(ReportBrandingImageInfo))]
    [SwaggerResponse(204)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Resources" })]
    public async Task<IActionResult> GetReportBrandingImage()
    {
        await using var context = new ReporterDbContext();

        // No settings row gives 409 Conflict. More than one row throws
        // InvalidServerSettingsException instead (see GetReportServerSettings).
        var reportServerSettings = await GetReportServerSettings(context);
        if (reportServerSettings == null)
        {
            return Conflict("Cannot find image file. Required settings are missing in the database.");
        }

        // A null or zero-length header means no custom branding is set, so 204 is returned rather
        // than an empty name.
        if (reportServerSettings.CustomReportHeader == null || reportServerSettings.CustomReportHeader.Length < 1)
        {
            return NoContent();
        }

        _auditService.ReportDataAccess(AuditSource.GetSource(), "Custom report header image has been retrieved");

        return Ok(new ReportBrandingImageInfo
        {
            ImageName = reportServerSettings.CustomReportHeaderName
        });
    }

    [HttpPost]
    [Route("reportBrandings")]
    [AllowRoles(AccessTokenRole.Configuration)]
    [AllowLicense(LicenseType.Trial, LicenseType.Free, LicenseType.Full)]
    [Consumes("multipart/form-data")]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Resources" })]
    public async Task<IActionResult> PostReportBrandingImage([FromForm] IFormFile file)
    {
        (byte[] Data, string Extension) sanitizeInputImage = await SanitizeInputImage(
                    file,
                    BrandingConstants.ReportBrandingImageExtensions,
                    40,
                    2000);

        var data = sanitizeInputImage.Data;
        var extension = sanitizeInputImage.Extension;
        // The base name is kept, but the extension is replaced by the one the sanitizer produced,
        // so "logo.jpg" is stored as "logo.png" because it was re-encoded.
        var fileName = Path.GetFileNameWithoutExtension(file.FileName.Trim('"')) + extension;

        await using var context = new ReporterDbContext();
        var reportServerSetting = await GetReportServerSettings(context);
        if (reportServerSetting == null)
        {
            return Conflict("Cannot save the image. Required settings are missing in the database.");
        }

        var objectTypes = new List<(string key, string value)>
        {
            new("type", "ReportServerSettings")
        };

        // The audit entry is written before SaveChangesAsync and records the old and new header
        // name; it is written even if the save later fails.
        _auditService.ReportSettingsChange(AuditSource.GetSource(), "Custom report header image has been retrieved",
            new AuditChangesCollection()
                .TrackSettingChange("CustomReportHeaderName", reportServerSetting.CustomReportHeaderName,
                    fileName), objectTypes);

        reportServerSetting.CustomReportHeader = data;
        reportServerSetting.CustomReportHeaderName = fileName;
        // The loaded entity is already tracked, so Update only marks it fully modified; the single
        // SaveChangesAsync writes both the bytes and the name.
        context.ServerSettings.Update(reportServerSetting);

        await context.SaveChangesAsync();

        return Ok();
    }

    [HttpPatch]
    [Route("reportBrandings")]
    [AllowRoles(AccessTokenRole.Configuration)]
    [AllowLicense(LicenseType.Trial, LicenseType.Free, LicenseType.Full)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Resources" })]
    public async Task<IActionResult> PatchReportBrandingImage()
    {
        await using var context = new ReporterDbContext();

        var reportServerSetting = await GetReportServerSettings(context);
        if (reportServerSetting == null)
        {
            return Conflict("Cannot update the image. Required settings are missing in the database.");
        }

        var objectTypes = new List<(string key, string value)>
        {
            new("type", "ReportServerSettings")
        };

        // Resetting clears both the bytes and the name; GetReportBrandingImage then answers 204.
        _auditService.ReportSettingsChange(AuditSource.GetSource(),
            "Custom report header image has been reset to the default value",
            new AuditChangesCollection()
                .TrackSettingChange("CustomReportHeaderName", reportServerSetting.CustomReportHeaderName, null),
            objectTypes);

        reportServerSetting.CustomReportHeader = null;
        reportServerSetting.CustomReportHeaderName = null;
        context.ServerSettings.Update(reportServerSetting);

        await context.SaveChangesAsync();

        return Ok();
    }

    [AllowLicense(LicenseType.Trial, LicenseType.Free, LicenseType.Full)]
    [HttpPost]
    [Route("dashboardImages")]
    [AllowRoles(AccessTokenRole.Configuration, AccessTokenRole.Dashboards)]
    [Consumes("multipart/form-data")]
    [SwaggerResponse(200, "Success", typeof(DashboardImageInfo))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Resources" })]
    public async Task<IActionResult> PostDashboardsImages([FromForm] IFormFile file)
    {
        (byte[] Data, string Extension) sanitizeInputImage = await SanitizeInputImage(
            file,
            Constants.AllowedImageExtensions,
            4096,
            4096);

        var data = sanitizeInputImage.Data;
        var extension = sanitizeInputImage.Extension;
        // Unlike branding uploads, the client's original file name is kept unchanged, so
        // "icon.jpg" is stored under that name even though its bytes are now PNG.
        var fileName = file.FileName.Trim('"');

        // Because the sanitizer returns only ".png" or ".gif", the stored resource type is png or
        // gif whatever format was uploaded.
        var type = (byte)Enum.Parse(typeof(ResourceTypeEnum), extension.TrimStart('.').ToLower());

        var resource = new ResourceLibrary
        {
            ResourceTypeId = type,
            Filename       = fileName,
            Data           = data,
            Deleted        = null
        };

        await using var context = new ReporterDbContext();

        // The first save assigns the generated resource Id, which the DashboardImage row below
        // needs as its foreign key; that is why there are two separate saves.
        await context.ResourceLibraries.AddAsync(resource);
        await context.SaveChangesAsync();
        _auditService.ReportAdminAction(AuditSource.GetSource(),
            $"Dashboard icon \"{fileName}\" has been uploaded", "Upload dashboard icon");

        // The new icon is marked custom, which is what later allows DeleteDashboardsImages to
        // remove it.
        await context.DashboardImages.AddAsync(new DashboardImage
        {
            ResourceLibraryId = resource.Id,
            Custom            = true
        });
        await context.SaveChangesAsync();

        // Unlike GetDashboardsImages, this URL is absolute and always uses the http scheme with
        // the request's host.
        return Ok(new DashboardImageInfo
        {
            ResourceId  = resource.Id,
            ResourceUrl = Microsoft.AspNetCore.Http.Extensions.UriHelper.BuildAbsolute("http", HttpContext.Request.Host, "/api/v2.3/resources", $"/{resource.Id}"),
            IsCustom    = resource.DashboardImage.Custom
        });
    }

    [HttpDelete]
    [Route("dashboardImages/{imageId:int}")]
    [AllowRoles(AccessTokenRole.Configuration, AccessTokenRole.Dashboards)]
    [AllowLicense(LicenseType.Trial, LicenseType.Free, LicenseType.Full)]
    [SwaggerResponse(200, "Success")]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Resources" })]
    public async Task<IActionResult> DeleteDashboardsImages(int imageId)
    {
        await using var context = new ReporterDbContext();

        // The id here is the ResourceLibrary id. Deleted rows are not filtered out, and only
        // resources that have a DashboardImage match.
        var resource = await context.ResourceLibraries
            .Include(r => r.DashboardImage)
            .SingleOrDefaultAsync(r => r.Id == imageId && r.DashboardImage != null);

        if (resource == null)
        {
            return NotFound();
        }

        // Default icons have Custom false or null; both are refused with 400.
        if (resource.DashboardImage.Custom != true)
        {
            return BadRequest(new
            {
                Obj = $"You cannot delete default images"
            });
        }

        // The matching dashboards are loaded and tracked by the foreach, so clearing their image
        // reference is saved together with the removals below.
        var dashboards = context.Dashboards.Where(d => d.DashboardImageId == imageId);
        foreach (var dashboard in dashboards)
        {
            dashboard.DashboardImageId = null;
        }

        // All removals and the dashboard updates are committed by the one SaveChangesAsync at the
        // end.
        var dashboardImage = await context.DashboardImages.FirstOrDefaultAsync(d => d.ResourceLibraryId == imageId);
        if (dashboardImage != null)
        {
            context.DashboardImages.Remove(dashboardImage);
        }

        var resourceLibrary = await context.ResourceLibraries.FirstOrDefaultAsync(d => d.Id == imageId);
        if (resourceLibrary != null)
        {
            context.ResourceLibraries.Remove(resourceLibrary);
        }
        // The audit entry is written before the save, using the file name read earlier.
        _auditService.ReportAdminAction(AuditSource.GetSource(),
            $"Dashboard icon \"{resource.Filename}\" has been deleted", "Delete dashboard icon");
        await context.SaveChangesAsync();

        return Ok();
    }

    /// <summary>
    /// Draws the whole source image scaled into a new bitmap of exactly width by height. A resize
    /// still happens when the size is unchanged, so every non-GIF upload is redrawn. SourceCopy
    /// writes source pixels, including alpha, instead of blending them. The caller owns and must
    /// dispose the returned bitmap.
    /// </summary>
    private static async Task<Bitmap> ResizeImage(Image image, int width, int height)
    {
        var resizedImage = new Bitmap(width, height);

        // Copies the source DPI so the resized bitmap keeps the same resolution metadata.
        resizedImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

        using var graphics = Graphics.FromImage(resizedImage);

        graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
        graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
        graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

        var destinationRectangle = new Rectangle(0, 0, width, height);

        graphics.DrawImage(
            image,
            destinationRectangle,
            0,
            0,
            image.Width,
            image.Height,
            GraphicsUnit.Pixel);

        return resizedImage;
    }

    /// <summary>
    /// Disposes the intermediate bitmap and returns a PNG-encoded stream left positioned at its
    /// end; callers read it with ToArray, which ignores the position.
    /// </summary>
    private static async Task<MemoryStream> ResizeAndGetImageStream(Image image, int width, int height)
    {
        using var bitmap = await ResizeImage(image, width, height);

        var imageStream = new MemoryStream();

        bitmap.Save(imageStream, System.Drawing.Imaging.ImageFormat.Png);

        return imageStream;
    }

    /// <summary>
    /// Validates an upload and normalizes it. It returns either the untouched bytes of a small
    /// animated GIF or the image re-encoded as PNG and scaled down to fit maxHeight by maxWidth
    /// while keeping its aspect ratio. Every failure throws BadRequestException.
    /// </summary>
    private async Task<(byte[] Data, string Extension)> SanitizeInputImage(IFormFile formFile, string[] allowedImageExtensions, int maxHeight, int maxWidth)
    {
        // A null form file or a zero-byte file are rejected the same way.
        if (formFile is not { Length: > 0 })
        {
            throw new BadRequestException("Selected file does not contain an image");
        }

        if (formFile.Length > ReporterSettings.MaxUploadFileSizeBytes)
        {
            throw new BadRequestException($"Selected image file exceeds allowed size. Allowed size: {ReporterSettings.MaxUploadFileSizeBytes} bytes.");
        }

        var fileName = formFile.FileName.Trim('"');
        var extension = Path.GetExtension(fileName).TrimStart('.').ToLower();

        // The extension is lowercased and has its dot removed, so "Logo.PNG" is compared as "png".
        // The error message lists the allowed ones with dots, such as ".jpg, .png".
        if (allowedImageExtensions.All(e => !e.EqualsInv(extension)))
        {
            throw new BadRequestException(
                $"Extension of the selected image file is not supported. Supported extensions are: {string.Join(", ", allowedImageExtensions.Select(it => "." + it))}.");
        }

        await using var stream = new MemoryStream();
        await formFile.CopyToAsync(stream);
        await stream.FlushAsync();
        // Rewinds the buffer so Image.FromStream decodes from the first byte rather than from the
        // end where CopyToAsync left it.
        stream.Position = 0;

        Image image;
        int frameCount;

        try
        {
            image = Image.FromStream(stream);
            // The frame count along the image's first frame dimension tells animated GIFs apart
            // from single-frame ones. Any decode failure, including an unreadable or unsupported
            // format, becomes a 400.
            frameCount = image.GetFrameCount(new FrameDimension(image.FrameDimensionsList[0]));
        }
        catch (Exception ex)
        {
            throw new BadRequestException("Failed to load the dashboard or generate the report. Icons and graphic files are corrupted or cannot be opened.", ex);
        }

        var width = (double)image.Width;
        var height = (double)image.Height;

        // An animated GIF is kept as uploaded only when both sides are strictly below the limits.
        // A larger one, or one exactly at a limit, is flattened to a single PNG frame by the
        // resize below.
        if (image.RawFormat.Guid == System.Drawing.Imaging.ImageFormat.Gif.Guid && frameCount > 1 && width < maxWidth && height < maxHeight)
        {
            return (stream.ToArray(), ".gif");
        }

        // Height is capped first, then width. Example with the branding limits 40 and 2000: a
        // 400x100 image becomes width 400/(100/40)=160 and height 40, which is already within
        // 2000, so the result is 160x40. Math.Max keeps a side at least 1 pixel: 10000x1 with
        // maxWidth 2000 gives height 1/5=0.2, raised to 1.
        if (height > maxHeight)
        {
            width = Math.Max(1, width / (height / maxHeight));
            height = maxHeight;
        }

        if (width > maxWidth)
        {
            height = Math.Max(1, height / (width / maxWidth));
            width = maxWidth;
        }

        // The double sizes are truncated to int, so 159.9 becomes 159.
        using var resizedStream = await ResizeAndGetImageStream(image, (int)width, (int)height);

        return (resizedStream.ToArray(), ".png");
    }

    /// <summary>
    /// Loads the single ServerSetting row. It returns null when there are none, which callers turn
    /// into 409. SingleOrDefaultAsync throws InvalidOperationException when several rows exist, and
    /// that is rethrown as InvalidServerSettingsException.
    /// </summary>
    private async Task<ServerSetting> GetReportServerSettings(ReporterDbContext context)
    {
        try
        {
            var reportServerSettings = await context.ServerSettings.SingleOrDefaultAsync();
            return reportServerSettings;
        }
        catch (InvalidOperationException e)
        {
            throw new InvalidServerSettingsException(e);
        }
    }

    [Route("file")]
    [IgnoreRoles]
    [IgnoreLicense]
    [HttpGet]
    [AllowAnonymous]
    [ApiExplorerSettings(IgnoreApi = true)]
    [SwaggerResponse(200, "Success", typeof(FileContentResult))]
    [SwaggerResponse(400)]
    [SwaggerResponse(403)]
    [SwaggerOperation(Tags = new[] { "Resources" })]
    public async Task<IActionResult> GetFileContent(string fileContentKey, string secret)
    {
        // Anonymous download authorized by a refresh-token secret passed in the query; a result
        // without an access token is rejected with 400.
        var refreshTokenPair = await _accessTokenProvider.TryRefreshToken(secret, false);
        if (refreshTokenPair.JwtAccessToken == null)
        {
            throw new BadRequestException("Invalid refresh token");
        }

        // Guid.Parse throws FormatException for a malformed key, before any storage lookup.
        var fileKey = Guid.Parse(fileContentKey);
        var resourceContext = await _fileStorageService.GetFileResource(fileKey);

        if (resourceContext == null)
        {
            throw new ObjectNotFoundException("Failed to find file with specified key or the key is invalid", StatusCodes.Status404NotFound);
        }

        // IO failures while opening the file are retried up to 3 times, waiting one second between
        // attempts. Any other exception ends the retries, is logged, and also ends in
        // ResourceGoneException.
        const int retryCount = 3;
        try
        {
            for (var attempt = 0; attempt < retryCount; attempt++)
            {
                try
                {
                    // FileShare.ReadWrite lets the file be opened while another process still
                    // holds it for writing. The stream is handed to the FileStreamResult, which
                    // disposes it after the response is written.
                    var fileStream = new FileStream(resourceContext.PhysicalFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                    return File(fileStream, "application/octet-stream", resourceContext.DisplayFileName);

                }
                catch (IOException ex)
                {
                    _logger.Error(ex, "Failed to get file content, attempt {Attempt} of {RetryCount}", attempt + 1, retryCount);
                    await Task.Delay(1000);
                }
            }
        }
        catch (Exception ex)
        {
            _logger.Error(ex, "Failed to get file content");
        }

        // Reached only when every attempt failed or a non-IO error occurred.
        throw new ResourceGoneException();
    }
}
