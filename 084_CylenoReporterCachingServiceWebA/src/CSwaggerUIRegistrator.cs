/*
 * Sets up the Swagger UI with one endpoint per described API version. Specifications are either
 * generated at runtime, or read as swagger.json files from a folder under the application base
 * directory. In that case each file's parent folder names its version, and a folder called latest
 * stands for one revision past the newest listed version. Each folder is mounted as static files
 * at /swagger/{group}, the path the UI endpoints point to, so group names built from folder names
 * must match the API explorer's.
 */
using Microsoft.AspNetCore.Builder;
using Asp.Versioning;
using Asp.Versioning.ApiExplorer;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.FileProviders;
using Swashbuckle.AspNetCore.Swagger;
using Swashbuckle.AspNetCore.SwaggerUI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    public class CSwaggerUiRegistrator
    {
        private readonly IApplicationBuilder _app;
        /// <summary>
        /// Must match the GroupNameFormat set in VersioningRegistrator, because group names built
        /// from folder names are looked up against the provider's descriptions.
        /// </summary>
        private readonly string _groupNameFormat = "'v'VVV";
        private readonly IApiVersionDescriptionProvider _provider;
        private readonly bool _useGeneratedSpecs;
        private readonly string _specFolderName;

        public CSwaggerUiRegistrator(IApplicationBuilder app, IApiVersionDescriptionProvider provider, bool useGeneratedSpecs, string specFolderName)
        {
            _app = app;
            _provider = provider;
            _useGeneratedSpecs = useGeneratedSpecs;
            _specFolderName = specFolderName;
        }

        public void Register()
        {
            _app.UseStaticFiles();

            if (_useGeneratedSpecs)
            {
                _app.UseSwagger(c => c.OpenApiVersion = Microsoft.OpenApi.OpenApiSpecVersion.OpenApi2_0); // Generate swagger specification
            }
            else
            {
                AddSwaggerDocumentsToStaticFiles();
            }


            _app.UseSwaggerUI(options =>
            {
                foreach (var description in _provider.ApiVersionDescriptions)
                {
                    // The URL is relative to the UI page, so with the UI at /swagger/index.html it
                    // resolves to /swagger/{group}/swagger.json. The label is the group name
                    // upper-cased.
                    options.SwaggerEndpoint($"../swagger/{description.GroupName}/swagger.json",
                        description.GroupName.ToUpperInvariant());
                }

            });
        }

        private void AddSwaggerDocumentsToStaticFiles()
        {
            // Every swagger.json at any depth is collected, and the directory holding it
            // determines the version it serves.
            var specFiles = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _specFolderName),
                "swagger.json", SearchOption.AllDirectories);
            var docFolders = new Dictionary<string, string>();

            foreach (var file in specFiles)
            {
                var fileInfo = new FileInfo(file);
                // Dictionary.Add throws when two folders yield the same group name.
                docFolders.Add(ConvertToApiVersionDescriptionGroupName(fileInfo, specFiles), fileInfo.DirectoryName);
            }

            foreach (var apiVersionDescription in _provider.ApiVersionDescriptions)
            {
                // A described version with no matching folder is logged and gets no static mount,
                // while the UI still lists it.
                if (!docFolders.ContainsKey(apiVersionDescription.GroupName))
                {
                    CachingService.Logging.Log.Error($"No api version specification founded for {apiVersionDescription.GroupName}");
                    continue;
                }

                var physicalPathToSpecs = docFolders[apiVersionDescription.GroupName];
                var fileRequestUrlPath = $"/swagger/{apiVersionDescription.GroupName}";
                var physicalPathToStaticFiles = physicalPathToSpecs;
                var options = CreateStaticFileOptions(physicalPathToStaticFiles, fileRequestUrlPath);
                _app.UseStaticFiles(options);
            }
        }

        /// <summary>
        /// Each mount serves only its own folder. .json is mapped to application/json, and other
        /// extensions are served too instead of being refused.
        /// </summary>
        private StaticFileOptions CreateStaticFileOptions(string physicalPath, string urlPath)
        {
            return new StaticFileOptions
            {
                FileProvider = new PhysicalFileProvider(physicalPath),
                RequestPath = urlPath,
                ServeUnknownFileTypes = true,
                ContentTypeProvider = new FileExtensionContentTypeProvider(new Dictionary<string, string>
                {
                    { ".json", "application/json" }
                })
            };
        }

        private string ConvertToApiVersionDescriptionGroupName(FileInfo specFile, string[] specsPaths)
        {
            if (specFile.Directory != null && specFile.Directory.Name.Equals("latest", StringComparison.InvariantCultureIgnoreCase))
            {
                return ConvertLatestToVersionNumber(specsPaths);
            }

            // Other folders carry one leading character before the version, e.g. v1.0-rev2 is
            // parsed as 1.0-rev2 and then formatted with the group pattern.
            return ApiVersionParser.Default.Parse(specFile.Directory?.Name.Substring(1)).ToString(_groupNameFormat);
        }

        private string ConvertLatestToVersionNumber(string[] specsPaths)
        {
            // The only spec file is the one in latest itself, so there is no earlier version to
            // follow and 1.0-rev0 is used.
            if (specsPaths.Length == 1)
            {
                return ApiVersionParser.Default.Parse("1.0-rev0").ToString(_groupNameFormat);
            }

            // The "latest" folder is left out by its name, in any case, as it is recognised above.
            var latestVersion = specsPaths.Where(folder => !string.Equals(new FileInfo(folder).Directory?.Name, "latest", StringComparison.InvariantCultureIgnoreCase)).Select(folder =>
            {
                var info = new FileInfo(folder);
                return  ApiVersionParser.Default.Parse(info.Directory?.Name.Substring(1));
            }).OrderByDescending<ApiVersion, ApiVersion>(ver => ver, new CApiVersionStatusComparer())
                .FirstOrDefault();

            if (latestVersion == null)
            {
                CachingService.Logging.Log.Error("No api version specification founded for latest folder");
                return ApiVersionParser.Default.Parse("1.0-rev0").ToString(_groupNameFormat);
            }
            else
            {
                // The version that ranks first by CApiVersionStatusComparer gets its revision
                // raised by one. For example, folders v1.0-rev1 and v1.0-rev2 make latest stand
                // for 1.0-rev3.
                return latestVersion.IncreaseRevisionNumber().ToString(_groupNameFormat);
            }
        }
    }
}
