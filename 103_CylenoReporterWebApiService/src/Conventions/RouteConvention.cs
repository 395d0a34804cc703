/*
 * Prepends one route template to the routes of MVC controllers at startup, skipping any controller
 * that carries an attribute of an excluded type. The prefix model is built once in the
 * constructor, and Apply combines it into each selector of the remaining controllers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.Routing;

namespace Cyleno.Reporter.WebApiService.Conventions;

public class RouteConvention : IApplicationModelConvention
{
    private readonly AttributeRouteModel _prefix;
    private readonly Attribute[] _excludeAttributes;

    public RouteConvention(IRouteTemplateProvider routeTemplateProvider, params Attribute[] excludeAttributes)
    {
        _prefix = new AttributeRouteModel(routeTemplateProvider);
        _excludeAttributes = excludeAttributes;
    }

    public void Apply(ApplicationModel application)
    {
        ApplyRoutePrefix(application, _prefix, _excludeAttributes);
    }

    private static void ApplyRoutePrefix(ApplicationModel application, AttributeRouteModel prefix, IEnumerable<Attribute> excludeAttributes)
    {
        // Exclusion compares attribute types only, not their values; a null exclusion list means
        // no controller is skipped.
        var exclude = excludeAttributes?.Select(a => a.GetType()).ToList() ?? new List<Type>();

        var selectors = application.Controllers
            .Where(c => !c.Attributes.Select(a => a.GetType()).Intersect(exclude).Any())
            .SelectMany(c => c.Selectors);

        foreach (var selector in selectors)
        {
            // A selector with no route of its own gets the prefix alone; otherwise the templates
            // join, e.g. v1 and items give v1/items.
            selector.AttributeRouteModel = selector.AttributeRouteModel != null
                ? AttributeRouteModel.CombineAttributeRouteModel(prefix, selector.AttributeRouteModel)
                : prefix;
        }
    }
}
