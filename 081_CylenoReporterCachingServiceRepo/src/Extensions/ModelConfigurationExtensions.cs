using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Cyleno.Reporter.CachingService.Repository.Extensions;

public static partial class ModelConfigurationExtensions
{
    /// <summary>
    /// Maps the method that the expression calls as a database function and configures it.
    /// </summary>
    public static ModelBuilder HasDbFunction<TResult>(this ModelBuilder modelBuilder, Expression<Func<TResult>> expression, Action<DbFunctionBuilder> builderAction)
    {
        builderAction(modelBuilder.HasDbFunction(expression));
        return modelBuilder;
    }

    /// <summary>
    /// The DateTimeConverter rule for DateTime? values; null stays null.
    /// </summary>
    private class NullableDateTimeConverter : ValueConverter<DateTime?, DateTime?>
    {
        public NullableDateTimeConverter()
            : base(
                to => to.HasValue ? DateTime.SpecifyKind(to.Value, DateTimeKind.Unspecified) : to,
                from => from.HasValue ? DateTime.SpecifyKind(from.Value, DateTimeKind.Utc) : from)
        {
        }
    }
}
