/*
 * Tests the sort-and-find query extensions on IQueryable. A query object carries a filter tree,
 * sort keys, offset and limit, and either grouping or a list of selected paths; the extensions
 * turn it into LINQ over five fixed jobs, run in memory and through EF Core on SQLite. The page
 * helpers also report how many items matched before paging. Grouped and projected results are
 * instances of types built at run time, so their values are read by public field name through
 * reflection. Bad property names, values or operators are expected to surface as parse exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Exceptions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Extensions;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Reporter.Tests;

public class SortAndFindTests
{
    public enum Kind { Backup, Replica, Copy }

    public class Owner
    {
        public int Id { get; set; }
        public string? City { get; set; }
    }

    /// <summary>
    /// Nullable Name, Size and Owner let the data cover nulls in sorting, filtering and nested
    /// paths.
    /// </summary>
    public class Job
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public int? Size { get; set; }
        public DateTime Created { get; set; }
        public Kind Kind { get; set; }
        public Owner? Owner { get; set; }
    }

    /// <summary>
    /// Minimal EF Core context exposing only the jobs; by convention Owner becomes a related table.
    /// </summary>
    public class JobsContext(DbContextOptions<JobsContext> options) : DbContext(options)
    {
        public DbSet<Job> Jobs => Set<Job>();
    }

    /// <summary>
    /// Unspecified kind. Every Created value is an offset from it, and the string filter below
    /// compares against the same wall-clock value.
    /// </summary>
    private static readonly DateTime Day = new(2024, 5, 10, 12, 0, 0);

    /// <summary>
    /// Returns a new list on each call so no test sees another's changes. Sizes are 10, 20, null,
    /// 12 and 30. Created is Day, 30 hours before, 5 minutes after, 3 days after, and Day. Kinds
    /// are Backup, Replica, Backup, Copy, Backup. Job 3 has no owner and job 5 no name.
    /// </summary>
    private static List<Job> Jobs() =>
    [
        new() { Id = 1, Name = "alpha", Size = 10, Created = Day, Kind = Kind.Backup, Owner = new Owner { Id = 1, City = "Oslo" } },
        new() { Id = 2, Name = "Beta", Size = 20, Created = Day.AddHours(-30), Kind = Kind.Replica, Owner = new Owner { Id = 2, City = "Rome" } },
        new() { Id = 3, Name = "gamma", Size = null, Created = Day.AddMinutes(5), Kind = Kind.Backup, Owner = null },
        new() { Id = 4, Name = "Delta", Size = 12, Created = Day.AddDays(3), Kind = Kind.Copy, Owner = new Owner { Id = 3, City = "Oslo" } },
        new() { Id = 5, Name = null, Size = 30, Created = Day, Kind = Kind.Backup, Owner = new Owner { Id = 4, City = "Rome" } },
    ];

    private static PredicateExpression Where(string property, Operation operation, object value,
        double tolerance = 0, Collation collation = Collation.Ordinal) =>
        new() { Property = property, Operation = operation, Value = value, Tolerance = tolerance, Collation = collation };

    private static SortExpression Sort(string property, Direction direction, Collation collation = Collation.Ordinal) =>
        new() { Property = property, Direction = direction, Collation = collation };

    /// <summary>Size &gt;= 10 and Kind in (backup, replica), by Size descending, second page of two.</summary>
    private static SortAndFindQuery PagedQuery() => new(offset: 1, limit: 2)
    {
        Filter = new AggregateFilterExpression
        {
            Operation = Operation.And,
            Items = [Where("Size", Operation.GreaterThanOrEqual, 10), Where("Kind", Operation.In, new[] { "backup", "replica" })]
        },
        Sort = [Sort("Size", Direction.Desc)],
    };

    private static int[] Ids(IEnumerable<Job> jobs) => jobs.Select(j => j.Id).ToArray();

    /// <summary>
    /// Applies only the filter to a fresh in-memory list and returns the matching ids in list
    /// order.
    /// </summary>
    private static int[] Filter(FilterExpression filter) => Ids(Jobs().AsQueryable().ApplyFilters(filter));

    /// <summary>
    /// Grouped and projected items expose their values as public fields, not properties.
    /// </summary>
    private static object Field(object item, string name) => item.GetType().GetField(name)!.GetValue(item);

    [Fact]
    public void ApplyQuery_FiltersSortsAndPages()
    {
        // Trace: the filter keeps jobs 1 (10, Backup), 2 (20, Replica) and 5 (30, Backup),
        // dropping 3 for its null Size and 4 as Copy. Descending size gives 5, 2, 1; skipping one
        // and taking two leaves 2, 1. The lowercase kind names match the enum members.
        Assert.Equal(new[] { 2, 1 }, Ids(Jobs().AsQueryable().ApplyQuery(PagedQuery())));
    }

    [Fact]
    public async Task Pages_CountAllMatchesAndHoldOneSlice()
    {
        var page = Jobs().AsQueryable().InMemoryToPage(PagedQuery());
        // The count is taken before offset and limit, so all three matches count.
        Assert.Equal(3, page.TotalCount);
        Assert.Equal(new[] { 2, 1 }, Ids(page.Items.Cast<Job>()));

        var query = PagedQuery();
        query.NoTotalCount = true;
        var asyncPage = await Jobs().AsQueryable().ToPageAsync(query, default);
        Assert.Equal(-1, asyncPage.TotalCount);
        Assert.Equal(new[] { 2, 1 }, Ids(asyncPage.Items));
    }

    [Fact]
    public async Task ToPageAsync_RunsOnEfCoreSqlite()
    {
        // A :memory: SQLite database lives only as long as its connection, so the connection is
        // opened once and shared by every context.
        using var connection = new SqliteConnection("DataSource=:memory:");
        connection.Open();
        var options = new DbContextOptionsBuilder<JobsContext>().UseSqlite(connection).Options;
        // The seeding context is disposed first, so the query context starts with nothing tracked
        // and reads its rows from SQLite.
        using (var seed = new JobsContext(options))
        {
            seed.Database.EnsureCreated();
            seed.Jobs.AddRange(Jobs());
            seed.SaveChanges();
        }

        using var context = new JobsContext(options);
        var page = await context.Jobs.ToPageAsync(PagedQuery(), default);
        Assert.Equal(3, page.TotalCount);
        Assert.Equal(new[] { 2, 1 }, Ids(page.Items));

        // Within a day of Day: jobs 1 and 5 (at Day) and 3 (five minutes later) match; job 2, 30
        // hours before, and job 4, three days after, do not.
        var fuzzy = new SortAndFindQuery { Filter = Where("Created", Operation.Equal, Day, tolerance: 3), Sort = [Sort("Id", Direction.Asc)] };
        Assert.Equal(new[] { 1, 3, 5 }, Ids(await context.Jobs.ApplyQuery(fuzzy).ToListAsync()));

        // Several keys group in SQL into one runtime key type.
        var grouping = new SortAndFindQuery
        {
            Sort = [],
            Grouping = new GroupingExpression
            {
                GroupBy = ["Kind", "Created"],
                Aggregations = [new GroupingAggregation { Property = "Id", Function = Aggregation.Count }],
                Sorting = Direction.Asc
            }
        };
        // The non-generic IQueryable overload is used because the result's element type exists
        // only at run time.
        var groups = ((IQueryable)context.Jobs).ApplyQueryWithSelect(grouping).Cast<object>().ToList();
        // Groups are Backup at Day (jobs 1 and 5), Backup five minutes later (3), Replica (2) and
        // Copy (4). Ascending by Kind's enum value, then by Created, gives this order and the
        // counts 2, 1, 1, 1. Each aggregate field is named property_function.
        Assert.Equal(new object[] { Kind.Backup, Kind.Backup, Kind.Replica, Kind.Copy }, groups.Select(g => Field(g, "Kind")));
        Assert.Equal(new object[] { 2, 1, 1, 1 }, groups.Select(g => Field(g, "Id_Count")));
    }

    [Fact]
    public void Sorting_PutsNullsFirst_IgnoresCase_AndFollowsNestedPaths()
    {
        var byName = new SortAndFindQuery { Sort = [Sort("Name", Direction.Asc, Collation.Ci)] };
        // The null name (job 5) comes first. Case-insensitive order then gives alpha, Beta, Delta,
        // gamma, where ordinal order would put the capitals before lowercase.
        Assert.Equal(new[] { 5, 1, 2, 4, 3 }, Ids(Jobs().AsQueryable().ApplyQuery(byName)));

        var byCity = new SortAndFindQuery { Sort = [Sort("Owner.City", Direction.Asc), Sort("Id", Direction.Desc)] };
        // Job 3's missing owner sorts first, then Oslo (4, 1) and Rome (5, 2), each city by
        // descending Id.
        Assert.Equal(new[] { 3, 4, 1, 5, 2 }, Ids(Jobs().AsQueryable().ApplyQuery(byCity)));
    }

    [Fact]
    public void Filters_CompareNumbersAndDatesWithinTolerance()
    {
        // Size 10 +/- 3 is the half-open band [7, 13).
        Assert.Equal(new[] { 1, 4 }, Filter(Where("Size", Operation.Equal, 10L, tolerance: 3)));
        // Without tolerance only an exact 10 matches; the long literal above and this int both
        // compare against the nullable int property.
        Assert.Equal(new[] { 1 }, Filter(Where("Size", Operation.Equal, 10)));
        // A null Size is "not equal" to a value.
        Assert.Equal(new[] { 2, 3, 4, 5 }, Filter(Where("Size", Operation.NotEqual, 10)));
        // Tolerance 3 is a day on each side.
        Assert.Equal(new[] { 1, 3, 5 }, Filter(Where("Created", Operation.Equal, Day, tolerance: 3)));
        // The string is parsed as a date and, with no tolerance, matches only Day exactly.
        Assert.Equal(new[] { 1, 5 }, Filter(Where("Created", Operation.Equal, "2024-05-10T12:00:00")));
        // Tolerance downwards still matches the searched date itself.
        var dayOrUpToADayBefore = Where("Created", Operation.Equal, Day, tolerance: 3);
        dayOrUpToADayBefore.ToleranceDirection = ToleranceDirection.Down;
        // Down spans the day before Day up to Day. Job 3, five minutes after, and job 2, 30 hours
        // before, fall outside it.
        Assert.Equal(new[] { 1, 5 }, Filter(dayOrUpToADayBefore));
    }

    [Fact]
    public void Filters_MatchStringsEnumsNullsAndNestedMembers()
    {
        // Only Beta contains et in any case; the null name does not match.
        Assert.Equal(new[] { 2 }, Filter(Where("Name", Operation.Like, "ET", collation: Collation.Ci)));
        // A JSON array may mix a member name and a numeric value: Copy selects job 4 and 1 is
        // Replica, job 2.
        Assert.Equal(new[] { 2, 4 }, Filter(Where("Kind", Operation.In, JArray.Parse("[\"Copy\", 1]"))));
        Assert.Equal(new[] { 3 }, Filter(Where("Size", Operation.IsNull, null)));
        // Job 3's null owner is skipped and causes no error on the nested path.
        Assert.Equal(new[] { 1, 4 }, Filter(Where("Owner.City", Operation.Equal, "Oslo")));
    }

    [Fact]
    public void GroupBy_AggregatesEachGroup()
    {
        // Backup (jobs 1, 3 and 5) sums 10 + 30 to 40, leaving out the null size; it counts 3 and
        // takes the latest Created, five minutes after Day. Replica and Copy hold one job each.
        // Descending order by Kind value puts Copy first.
        var query = new SortAndFindQuery
        {
            Sort = [],
            Grouping = new GroupingExpression
            {
                GroupBy = ["Kind"],
                Aggregations =
                [
                    new GroupingAggregation { Property = "Size", Function = Aggregation.Sum },
                    new GroupingAggregation { Property = "Id", Function = Aggregation.Count },
                    new GroupingAggregation { Property = "Created", Function = Aggregation.Max }
                ],
                Sorting = Direction.Desc
            }
        };

        var page = Jobs().AsQueryable().InMemoryToPageWithSelect(query);

        // TotalCount counts groups, not jobs.
        Assert.Equal(3, page.TotalCount);
        Assert.Equal(new object[] { Kind.Copy, Kind.Replica, Kind.Backup }, page.Items.Select(g => Field(g, "Kind")));
        Assert.Equal(new object[] { 12, 20, 40 }, page.Items.Select(g => Field(g, "Size_Sum")));
        Assert.Equal(new object[] { 1, 1, 3 }, page.Items.Select(g => Field(g, "Id_Count")));
        Assert.Equal(new object[] { Day.AddDays(3), Day.AddHours(-30), Day.AddMinutes(5) }, page.Items.Select(g => Field(g, "Created_Max")));
    }

    [Fact]
    public void Select_ProjectsPathsIntoRuntimeTypes()
    {
        // Owner.City becomes a nested Owner field holding an object with a City field.
        var query = new SortAndFindQuery { SelectedProperties = ["Name", "Owner.City"], Sort = [Sort("Id", Direction.Asc)] };

        var items = Jobs().AsQueryable().InMemoryToPageWithSelect(query).Items.ToList();

        Assert.Equal(new[] { "Name", "Owner" }, items[0].GetType().GetFields().Select(f => f.Name).OrderBy(n => n));
        Assert.Equal("alpha", Field(items[0], "Name"));
        Assert.Equal("Oslo", Field(Field(items[0], "Owner"), "City"));
        // Items follow Id order, so index 2 is job 3, whose missing owner projects to null.
        Assert.Null(Field(items[2], "Owner"));
    }

    [Fact]
    public void BadQueries_ThrowParseErrors()
    {
        var jobs = Jobs().AsQueryable();

        // For an unknown property the message names it and the exception carries HTTP status 400.
        var unknown = Assert.Throws<SortAndFindParseException>(() => Filter(Where("Nope", Operation.Equal, 1)));
        Assert.Contains("Nope", unknown.Message);
        Assert.Equal(400, unknown.HttpCode);
        // ToList forces the query, so the error surfaces whether it is raised while the query is
        // built or while it runs.
        Assert.Throws<SortAndFindParseException>(() => jobs.ApplyQuery(new SortAndFindQuery { Sort = [Sort("Nope", Direction.Asc)] }).ToList());
        Assert.Throws<SortAndFindParseException>(() => jobs.ApplyQueryWithSelect(new SortAndFindQuery { SelectedProperties = ["Nope"] }).ToList());
        // A name that is not a valid identifier is rejected too.
        Assert.Throws<SortAndFindParseException>(() => Filter(Where("1abc", Operation.Equal, 1)));

        // These all fail as parse errors: a value that does not convert to the property's type, a
        // kind name that is not a member, In with a single value in place of a collection, and
        // Like on a number.
        Assert.Throws<SortAndFindParseException>(() => Filter(Where("Size", Operation.Equal, "abc")));
        Assert.Throws<SortAndFindParseException>(() => Filter(Where("Kind", Operation.Equal, "Tape")));
        Assert.Throws<SortAndFindParseException>(() => Filter(Where("Id", Operation.In, 5)));
        var like = Assert.Throws<SortAndFindParseException>(() => Filter(Where("Size", Operation.Like, "1")));
        Assert.Contains("only available for string", like.Message);
    }
}
