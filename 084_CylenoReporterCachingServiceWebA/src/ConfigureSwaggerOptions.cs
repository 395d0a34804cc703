/*
 * Sets up Swashbuckle's Swagger generation. It adds one document per API version reported by the
 * version description provider, a Bearer header security scheme required by every operation, and
 * two operation filters. The options system calls Configure when SwaggerGenOptions is built, so
 * the version list is read at that moment. The MIME-type arrays fixed in the constructor are
 * passed to ConsumesProducesOperationFilter, which narrows request-body content types to the
 * allowed consumes list.
 */
using System.Collections.Generic;
using Asp.Versioning.ApiExplorer;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Microsoft.OpenApi;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    /// <inheritdoc />
    public class ConfigureSwaggerOptions : IConfigureOptions<SwaggerGenOptions>
    {
        private readonly IApiVersionDescriptionProvider provider;
        private readonly string[] _allowedConsumesMimeTypes;
        private readonly string[] _allowedProducesMimeTypes;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="provider">Defines a contract for retrieving API version information.</param>
        public ConfigureSwaggerOptions(IApiVersionDescriptionProvider provider)
        {
            this.provider = provider;
            // Request-body content types outside this list are removed from the generated
            // operations by ConsumesProducesOperationFilter.
            _allowedConsumesMimeTypes = new[] {"application/json", "multipart/form-data", "application/x-www-form-urlencoded"};
            _allowedProducesMimeTypes = new[] {"application/json", "application/octet-stream"};
        }

        /// <inheritdoc />
        public void Configure(SwaggerGenOptions options)
        {
            // add swagger document for every API version discovered
            foreach (ApiVersionDescription description in this.provider.ApiVersionDescriptions)
            {
                // The group name becomes the document name under which this version's operations
                // are collected; the title and version text come from ApiVersion.
                options.SwaggerDoc(
                    description.GroupName,
                    new OpenApiInfo()
                        {Title = $"Sample API {description.ApiVersion}", Version = description.ApiVersion.ToString()});
            }

            AddSecurity(options);
            // ConsumesProducesOperationFilter receives its default consume type and the allowed
            // consumes and produces MIME types.
            options.OperationFilter<ConsumesProducesOperationFilter>("application/json", _allowedConsumesMimeTypes, _allowedProducesMimeTypes);
            options.OperationFilter<VersionHeaderRequiredOperationFilter>();
        }

        private static void AddSecurity(SwaggerGenOptions options)
        {
            // With an ApiKey scheme in the header, Swagger UI sends the entered text verbatim in
            // Authorization, so users type "Bearer " before the token, as the description shows.
            var securityScheme = new OpenApiSecurityScheme()
                {
                    In = ParameterLocation.Header,
                    Description = @"Bearer \<JWT\>",
                    Name = "Authorization",
                    Type = SecuritySchemeType.ApiKey
                };
            options.AddSecurityDefinition("Bearer", securityScheme);
            // The requirement refers to the definition by the Id "Bearer", which must match the
            // name passed to AddSecurityDefinition; the empty list means no scopes.
            options.AddSecurityRequirement(
                new OpenApiSecurityRequirement()
                {
                    {
                        new OpenApiSecurityScheme()
                        {
                            Reference = new OpenApiReference() {Type = ReferenceType.SecurityScheme, Id = "Bearer"}
                        },
                        new List<string>()
                    }
                });
        }
    }
}
