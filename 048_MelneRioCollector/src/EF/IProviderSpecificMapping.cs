using Microsoft.EntityFrameworkCore;

namespace MelneRio.Collector.EF;

/// <summary>
/// Defines a contract for applying provider-specific mapping configurations using the <see cref="ModelBuilder"/>.
/// Implementations of this interface are used to customize mapping behaviors for different providers.
/// </summary>
public interface IProviderSpecificMapping
{
    /// <summary>
    /// Configures the entity mappings using the provided <see cref="ModelBuilder"/>.
    /// </summary>
    /// <param name="modelBuilder">The <see cref="ModelBuilder"/> instance used to configure entity mappings.</param>
    void Map(ModelBuilder modelBuilder);
}
