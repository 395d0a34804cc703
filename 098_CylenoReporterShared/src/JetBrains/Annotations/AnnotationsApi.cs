using System;
using System.Diagnostics;

namespace JetBrains.Annotations;

/// <summary>
/// Conditional means uses of these markers are dropped from compiled metadata unless
/// JETBRAINS_ANNOTATIONS is defined, so they cost nothing at run time and reflection normally
/// cannot see them.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class AspMinimalApiHandlerAttribute : Attribute
{
    public AspMinimalApiHandlerAttribute()
    {
    }
}

/// <summary>
/// Both constructors are allowed, so Name stays null when the parameterless one is used.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class HtmlElementAttributesAttribute : Attribute
{
    public HtmlElementAttributesAttribute()
    {
    }

    public HtmlElementAttributesAttribute(string name)
    {
        Name = name;
    }

    public string? Name { get; }
}

/// <summary>
/// Unlike HtmlElementAttributes, a name is required here, so Name is never left unset by
/// construction.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class HtmlAttributeValueAttribute : Attribute
{
    public HtmlAttributeValueAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; }
}

/// <summary>
/// Razor attribute. Indicates that the method is a gateway of
/// Microsoft.AspNetCore.Mvc.Razor.RazorPageBase.DefineSection.
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class RazorSectionAttribute : Attribute
{
    /// <summary>
    /// Parameterless marker that may be placed on a method or on one of its parameters.
    /// </summary>
    public RazorSectionAttribute()
    {
    }
}

[AttributeUsage(AttributeTargets.Property)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class RazorLayoutAttribute : Attribute
{
    public RazorLayoutAttribute()
    {
    }
}

/// <summary>
/// AllowMultiple lets one assembly carry several of these, one per imported namespace.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class RazorImportNamespaceAttribute : Attribute
{
    public RazorImportNamespaceAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; }
}

/// <summary>
/// Razor attribute. Data for Razor Pages parameter injection.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class RazorInjectionAttribute : Attribute
{
    /// <summary>
    /// Both values are taken as strings, not as Type, so they are not checked against real types at
    /// compile time.
    /// </summary>
    public RazorInjectionAttribute(string type, string fieldName)
    {
        Type = type;
        FieldName = fieldName;
    }

    public string Type { get; }

    public string FieldName { get; }
}

/// <summary>
/// Assembly-level and repeatable, like the other Razor assembly markers.
/// </summary>
[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class RazorDirectiveAttribute : Attribute
{
    public RazorDirectiveAttribute(string directive)
    {
        Directive = directive;
    }

    public string Directive { get; }
}

[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class RazorPageBaseTypeAttribute : Attribute
{
    public RazorPageBaseTypeAttribute(string baseType)
    {
        BaseType = baseType;
    }

    /// <summary>
    /// PageName is set only by this overload and is null when the one-argument constructor is used.
    /// </summary>
    public RazorPageBaseTypeAttribute(string baseType, string pageName)
    {
        BaseType = baseType;
        PageName = pageName;
    }

    public string BaseType { get; }
    public string? PageName { get; }
}

/// <summary>
/// Razor attribute. Indicates that the method can be used within views on all pages.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class RazorHelperCommonAttribute : Attribute
{
    public RazorHelperCommonAttribute()
    {
    }
}

/// <summary>
/// Razor attribute. Indicates that the method doesn't contain HTML.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class RazorWriteLiteralMethodAttribute : Attribute
{
    public RazorWriteLiteralMethodAttribute()
    {
    }
}

/// <summary>
/// Razor attribute. Indicates that the method contains HTML.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class RazorWriteMethodAttribute : Attribute
{
}

/// <summary>
/// Razor attribute. Indicates that method argument contains HTML.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class RazorWriteMethodParameterAttribute : Attribute
{
    public RazorWriteMethodParameterAttribute()
    {
    }
}

/// <summary>
/// XAML items control attribute. Use this attribute to mark ItemsSource for ReSharper analysis
/// of item bindings.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class XamlItemsControlAttribute : Attribute
{
    public XamlItemsControlAttribute()
    {
    }
}

/// <summary>
/// Pairs with XamlItemsControl, which marks the class whose item bindings are analysed.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class XamlItemBindingOfItemsControlAttribute : Attribute
{
    public XamlItemBindingOfItemsControlAttribute()
    {
    }
}

/// <summary>
/// XAML attribute. Use this attribute to mark Items for ReSharper analysis
/// of item styles.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class XamlItemStyleOfItemsControlAttribute : Attribute
{
    public XamlItemStyleOfItemsControlAttribute()
    {
    }
}

/// <summary>
/// XAML attribute. Use this attribute when the binding mode is one-way in most cases.
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class XamlOneWayBindingModeByDefaultAttribute : Attribute
{
    public XamlOneWayBindingModeByDefaultAttribute()
    {
    }
}

/// <summary>
/// XAML attribute. Use this attribute when the binding mode is two-way in most cases.
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class XamlTwoWayBindingModeByDefaultAttribute : Attribute
{
    public XamlTwoWayBindingModeByDefaultAttribute()
    {
    }
}

/// <summary>
/// AllowMultiple lets one test member name several subjects by applying the attribute repeatedly.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property,
                AllowMultiple = true)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class TestSubjectAttribute : Attribute
{
    public Type Subject { get; }

    public TestSubjectAttribute(Type subject)
    {
        Subject = subject;
    }
}

/// <summary>
/// Valid only on generic parameters, which means the type argument itself stands for the subject.
/// </summary>
[AttributeUsage(AttributeTargets.GenericParameter)]
[Conditional("JETBRAINS_ANNOTATIONS")]
public sealed class MeansTestSubjectAttribute : Attribute
{
}
