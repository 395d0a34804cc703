using System.Linq;
using System.Reflection;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
    /// <inheritdoc />
    public class ConsumesProducesOperationFilter : IOperationFilter
    {
        /// <summary>
        /// Limits the request media types shown for each operation to an allowed set.
        /// </summary>
        private readonly string[] _allowedConsumeTypes;
        private readonly string[] _allowedProducedTypes;
        private readonly string _defaultType;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="defaultType">Default consume type. http.Consume(string) will be used by desault</param>
        /// <param name="allowedConsumeTypes">Allowed consume types. Pass empty array in case of any type</param>
        /// <param name="allowedProducedTypes">Allowed produce types. Pass empty array in case of any type</param>
        public ConsumesProducesOperationFilter(string defaultType, string[] allowedConsumeTypes, string[] allowedProducedTypes)
        {
            _defaultType = defaultType;
            _allowedConsumeTypes = allowedConsumeTypes;
            _allowedProducedTypes = allowedProducedTypes;
        }

        /// <inheritdoc />
        public void Apply(OpenApiOperation operation, OperationFilterContext context)
        {
            var actionAttributes = context.ApiDescription.TryGetMethodInfo(out MethodInfo methodInfo);

            // Operations not backed by a method are left unchanged.
            if (actionAttributes == false)
            {
                return;
            }

            this.HandleConsumes(operation);
        }

        private void HandleConsumes(OpenApiOperation operation)
        {
            // An operation without a body is left unchanged. An empty content map gets the default
            // type.
            if (operation.RequestBody == null)
            {
                return;
            }

            if (operation.RequestBody.Content.Any() == false)
            {
                operation.RequestBody.Content.Add(this._defaultType, new OpenApiMediaType());
            }
            else
            {
                // Only declared types that are also allowed are kept, so an empty allowed list
                // removes every type rather than allowing any.
                var newConsumes = operation.RequestBody.Content.Keys.Intersect(this._allowedConsumeTypes).ToArray();
                operation.RequestBody.Content.Clear();

                foreach (var newConsume in newConsumes)
                {
                    operation.RequestBody.Content.Add(newConsume, new OpenApiMediaType());
                }
            }
        }
    }
}
