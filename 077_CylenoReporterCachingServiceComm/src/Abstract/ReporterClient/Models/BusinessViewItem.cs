using Cyleno.Reporter.CachingService.Common.Models.DataSet;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;

/// <summary>
/// As a record it compares by value, so items with equal fields are equal even when they are
/// different instances. Per its own comment, CategoryId maps to the 'GroupId' field rather than a
/// category field, so it pairs with GroupTitle.
/// </summary>
public record BusinessViewItem : IDataSetItem
{
    /// <summary>
    /// Classifying Monitored Entity Id.
    /// </summary>
    public long MonitorEntityId { get; set; }

    /// <summary>
    /// User business object Id.
    /// </summary>
    public long ReporterObjectId { get; set; }
    
    /// <summary>
    /// User business object type.
    /// </summary>
    public int ObjectTypeId { get; set; }

    /// <summary>
    /// Take a look at the 'Group' field in my_virtual_machine system table
    /// </summary>
    public string? GroupTitle { get; set; }

    /// <summary>
    /// Take a look at the 'Category' field in my_virtual_machine system table
    /// </summary>
    public string? CategoryTitle { get; set; }

    /// <summary>
    /// Take a look at the 'GroupId' field in my_virtual_machine system table
    /// </summary>
    public int CategoryId { get; set; }
}
