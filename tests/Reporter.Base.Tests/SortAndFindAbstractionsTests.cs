using System.Collections.Generic;
using System.Linq;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.SortAndFind.Abstractions.Exceptions;
using Cyleno.Reporter.SortAndFind.Abstractions.Expressions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;
using Newtonsoft.Json;
using Xunit;

namespace Reporter.Base.Tests
{
    public class SortAndFindAbstractionsTests
    {
        [Fact]
        public void ToQueryParsesFilterSortGroupingAndSelect()
        {
            // Several inputs here are deliberately loose. "greaterThen" must map to GreaterThan.
            // Sort direction 2 reads as Descending and grouping sorting 1 as Ascending. The empty
            // and null groupBy names must be dropped. Select contains an unquoted size token.
            var query = new SortAndFindQueryPrivateModel
            {
                Offset = 20,
                Limit = 10,
                Filter = "{\"operation\":\"or\",\"items\":[{\"property\":\"name\",\"operation\":\"equals\",\"value\":\"a\",\"collation\":\"IgnoreCase\"},"
                         + "{\"operation\":\"and\",\"items\":[]},{\"property\":\"size\",\"operation\":\"greaterThen\",\"value\":5}]}",
                Sort = "{\"property\":\"name\",\"direction\":2}",
                GroupBy = "{\"groupBy\":[\"type\",\"\",null],\"options\":[{\"propertyName\":\"type\",\"option\":\"Month\"}],\"sorting\":1}",
                Select = "[ \"name\", size ]",
                NoTotalCount = true
            }.ToQuery();

            Assert.Equal((20, 10, true), (query.Offset, query.Limit, query.NoTotalCount));
            var root = Assert.IsType<AggregateFilterExpression>(query.Filter);
            Assert.Equal(Operation.Or, root.Operation);
            // The empty "and" group folds away, leaving the two predicates.
            var items = root.Items.Cast<PredicateExpression>().ToArray();
            Assert.Equal(2, items.Length);
            Assert.Equal(("name", "a", Operation.Equals, Collation.IgnoreCase),
                (items[0].Property, items[0].Value, items[0].Operation, items[0].Collation));
            // The JSON number 5 comes back boxed as a long, not an int.
            Assert.Equal((Operation.GreaterThan, 5L), (items[1].Operation, items[1].Value));

            var sort = Assert.Single(query.Sort);
            Assert.Equal(("name", Direction.Descending), (sort.Property, sort.Direction));
            // Only "type" survives, because the empty and null group names are discarded.
            Assert.Equal(new[] { "type" }, query.Grouping.GroupBy);
            Assert.Equal(GroupingOptions.Month, query.Grouping.Options.Single().Option);
            Assert.Equal(Direction.Ascending, query.Grouping.Sorting);
            Assert.Equal(new[] { "name", "size" }, query.SelectedProperties);
        }

        [Fact]
        public void ToQueryDefaultsAndEmptyParts()
        {
            // A Limit of 0 with nothing else set yields no query at all. With a sort present, the
            // same 0 is rejected instead.
            Assert.Null(new SortAndFindQueryModel { Limit = 0 }.ToQuery());

            // An empty sort array, group names that are all empty, and a "*" select each count as
            // nothing to apply.
            var query = new SortAndFindQueryPrivateModel { Sort = "[]", GroupBy = "{\"groupBy\":[\"\"]}", Select = " * " }.ToQuery();
            // An unset offset and limit mean everything, from 0 up to int.MaxValue.
            Assert.Equal((0, int.MaxValue), (query.Offset, query.Limit));
            Assert.Null(query.Filter);
            Assert.Empty(query.Sort);
            Assert.Null(query.Grouping);
            Assert.Null(query.SelectedProperties);

            // A plain model never carries grouping, and a lone predicate is not wrapped.
            var plain = new SortAndFindQueryModel { Filter = "{\"property\":\"id\",\"operation\":\"isNull\"}" }.ToQuery();
            Assert.Equal(Operation.IsNull, Assert.IsType<PredicateExpression>(plain.Filter).Operation);
            Assert.Empty(plain.Sort);
        }

        [Theory]
        [InlineData(-1, 10, null, null, "Query offset can not be a negative number")]
        [InlineData(0, 0, null, "{\"property\":\"a\"}", "Query limit must be a positive number")]
        [InlineData(0, 10, "{not json", null, "Invalid \"filter\" property format")]
        [InlineData(0, 10, null, "[{\"direction\":\"sideways\"}]", "Invalid \"sort\" property format")]
        public void InvalidModelRaisesParseExceptionWith400(int offset, int limit, string filter, string sort, string text)
        {
            var e = Assert.Throws<SortAndFindParseException>(() =>
                new SortAndFindQueryModel { Offset = offset, Limit = limit, Filter = filter, Sort = sort }.ToQuery());

            Assert.Equal((text, 400), (e.TextForUi, e.HttpCode));
            // Only JSON parse failures carry an inner exception. The negative offset and zero
            // limit cases are plain validation failures without one. Note that && binds tighter
            // than ||.
            Assert.Equal(filter != null || sort != null && limit > 0, e.InnerException != null);
        }

        [Fact]
        public void FilterModelAndBadGroupByRaiseOrParse()
        {
            // A filter model with no filter text gives a null expression.
            Assert.Null(new FilterExpressionModel().ToFilterExpression());
            Assert.IsType<AggregateFilterExpression>(
                new FilterExpressionModel { Filter = "{\"operation\":\"and\",\"items\":[{\"property\":\"a\",\"operation\":\"eq\"}]}" }.ToFilterExpression());
            // A groupBy object without a groupBy list is a format error. A list holding only empty
            // names just gives null grouping.
            var e = Assert.Throws<SortAndFindParseException>(() => new SortAndFindQueryPrivateModel { GroupBy = "{\"sorting\":1}" }.ToQuery());
            Assert.Equal("Invalid \"groupBy\" property format", e.TextForUi);
        }

        [Fact]
        public void AppendedFiltersJoinTheRootAndAndCanBeRemoved()
        {
            var existing = new PredicateExpression { Property = "a", Operation = Operation.Like };
            var query = new SortAndFindQuery { Filter = existing };

            // The root was a lone predicate, so appending wraps it and the new predicate in an And
            // root, keeping the existing filter first.
            var equality = query.AppendEqualityFilter("b", 1);
            var values = new List<object> { "x", "y" };
            // An in-filter becomes an Or group with one Equals predicate per value, each using the
            // given collation.
            var inFilter = (AggregateFilterExpression)query.AppendInFilter("c", values, Collation.IgnoreCase);

            var root = Assert.IsType<AggregateFilterExpression>(query.Filter);
            Assert.Equal(Operation.And, root.Operation);
            Assert.Equal(new FilterExpression[] { existing, equality, inFilter }, root.Items);
            Assert.Equal(Operation.Or, inFilter.Operation);
            Assert.All(inFilter.Items.Cast<PredicateExpression>(),
                p => Assert.Equal(("c", Operation.Equals, Collation.IgnoreCase), (p.Property, p.Operation, p.Collation)));
            Assert.Equal(values, inFilter.Items.Cast<PredicateExpression>().Select(p => p.Value));

            query.RemoveFilter(equality);
            // Removing an expression that is not in the root leaves the items unchanged.
            query.RemoveFilter(new PredicateExpression());
            Assert.Equal(new FilterExpression[] { existing, inFilter }, ((AggregateFilterExpression)query.Filter).Items);
            query.RemoveFilter(existing);
            query.RemoveFilter(inFilter);
            // Once the And root loses its last item, the filter becomes null rather than an empty
            // group.
            Assert.Null(query.Filter);

            // A root that is not an And is left alone.
            var or = new AggregateFilterExpression { Operation = Operation.Or, Items = new[] { existing } };
            var other = new SortAndFindQuery { Filter = or };
            // RemoveFilter only edits an And root, so an Or root keeps its item.
            other.RemoveFilter(existing);
            Assert.Same(or, other.Filter);
            Assert.Single(or.Items);
        }

        [Fact]
        public void CombineFlattensTheSameOperationAndNestsOthers()
        {
            var a = new PredicateExpression { Property = "a" };
            var b = new PredicateExpression { Property = "b" };
            var c = new PredicateExpression { Property = "c" };

            // A null operand on either side returns the other operand itself.
            Assert.Same(a, a.Combine(null, Operation.And));
            Assert.Same(b, ((FilterExpression)null).Combine(b, Operation.And));

            var and = (AggregateFilterExpression)a.Combine(b, Operation.And);
            Assert.Equal(new[] { a, b }, and.Items);
            // A different operation nests the existing group as one item instead of merging.
            var orOfAnd = (AggregateFilterExpression)and.Combine(c, Operation.Or);
            Assert.Equal(new FilterExpression[] { and, c }, orOfAnd.Items);

            // Combining an And group with another And group using And appends the items to the
            // existing group and returns that same instance.
            var flattened = and.Combine(new AggregateFilterExpression { Operation = Operation.And, Items = new[] { c } }, Operation.And);
            Assert.Same(and, flattened);
            Assert.Equal(new[] { a, b, c }, and.Items);
        }

        [Fact]
        public void AggregateFilterJsonRoundTrip()
        {
            var filter = new AggregateFilterExpression
            {
                Operation = Operation.Or,
                Items = new FilterExpression[]
                {
                    new PredicateExpression { Property = "time", Operation = Operation.LessThen, Value = 7L, Tolerance = 3, ToleranceDirection = ToleranceDirection.Up },
                    new AggregateFilterExpression
                    {
                        Operation = Operation.And,
                        Items = new FilterExpression[]
                        {
                            new PredicateExpression { Property = "name", Operation = Operation.Begins, Value = "srv", Collation = Collation.Lexicographic },
                            new AggregateFilterExpression { Operation = Operation.Not, Items = new FilterExpression[0] }
                        }
                    }
                }
            };

            var json = JsonConvert.SerializeObject(filter);
            var read = Assert.IsType<AggregateFilterExpression>(JsonConvert.DeserializeObject<AggregateFilterExpression>(json));

            Assert.Equal(Operation.Or, read.Operation);
            var time = Assert.IsType<PredicateExpression>(read.Items.First());
            Assert.Equal(("time", Operation.LessThen, (object)7L, 3d, ToleranceDirection.Up),
                (time.Property, time.Operation, time.Value, time.Tolerance, time.ToleranceDirection));
            var inner = Assert.IsType<AggregateFilterExpression>(read.Items.Last());
            // The empty Not group reads as null and is dropped.
            var name = Assert.IsType<PredicateExpression>(Assert.Single(inner.Items));
            Assert.Equal(("name", Operation.Begins, "srv", Collation.Lexicographic),
                (name.Property, name.Operation, name.Value, name.Collation));

            // A group whose only item reads as null reads as null itself.
            Assert.Null(JsonConvert.DeserializeObject<AggregateFilterExpression>("{\"operation\":\"and\",\"items\":[{\"items\":[]}]}"));
            Assert.Equal("null", JsonConvert.SerializeObject((AggregateFilterExpression)null));
        }

        [Fact]
        public void PageReportsItemCountsTypeNameAndTotal()
        {
            IPageInfo page = new Page<string>(new List<string> { "a", "b" }, 42);
            Assert.Equal((2, "String", 42), (page.ItemsCount, page.ItemsTypeName, page.TotalCount));

            // A lazy sequence is never enumerated: 0 on a one-type page, -1 on a two-type page.
            Assert.Equal(0, ((IPageInfo)new Page<int>(new[] { 1, 2, 3 }.Where(i => i > 1), 3)).ItemsCount);
            IPageInfo lazy = new Page<int, object> { Items = new object[] { 1, 2 }.Where(i => i != null), TotalCount = 3 };
            Assert.Equal((-1, "Object"), (lazy.ItemsCount, lazy.ItemsTypeName));

            // Object pages take the name from the first item.
            IPageInfo objects = new Page<int, object> { Items = new List<object> { 1L }, TotalCount = 9 };
            Assert.Equal((1, "Int64", 9), (objects.ItemsCount, objects.ItemsTypeName, objects.TotalCount));

            var both = new Page<string, string> { Items = new[] { "x" }, TotalCount = 7 };
            // The implicit conversions share the same Items sequence and keep TotalCount.
            Page<string> converted = both;
            IPage<string> asPage = both;
            Assert.Same(both.Items, converted.Items);
            Assert.Equal((7, 7), (converted.TotalCount, asPage.TotalCount));
            Assert.Empty(Page<string>.Empty.Items);
        }
    }
}
