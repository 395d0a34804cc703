/*
 * Entity Framework Core configuration that maps the given class as keyless, so its instances are
 * read but never change-tracked.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Cyleno.Reporter.ReportEntities
{
	public class ReportEntityConfiguration<T> : IEntityTypeConfiguration<T>
		where T : class
	{
		public void Configure(EntityTypeBuilder<T> builder)
		{
			builder.HasNoKey();
		}
	}
}
