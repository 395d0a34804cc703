/*
 * Collects optional query parameters through chainable setters that validate their input and
 * return the same instance. Build turns the parameters that are set into a query-string suffix in
 * a fixed order. The suffix starts with &, because both services' URL builders append it after the
 * format parameter.
 */
using System;
using System.Text;

namespace MelneRio.EvteTo.vCloud.Api
{
    public class Query
    {
        public string[] Fields { get; private set; }

        public string Filter { get; private set; }

        public int? Offset { get; private set; }

        public int? Page { get; private set; }

        public int? PageSize { get; private set; }

        public (string field, OrderType orderType)? Order { get; private set; }

        public Query SetFields(params string[] fields)
        {
            Fields = fields;
            return this;
        }

        public Query SetFilter(string filter)
        {
            Filter = filter;
            return this;
        }

        public Query SetOffset(int? offset)
        {
            // Offset may be 0, pages start at 1, and a page size of 0 is accepted; null clears any
            // of them.
            if (offset != null && offset < 0)
                throw new ArgumentOutOfRangeException(nameof(offset));

            Offset = offset;
            return this;
        }

        public Query SetPage(int? page)
        {
            if (page != null && page < 1)
                throw new ArgumentOutOfRangeException(nameof(page));

            Page = page;
            return this;
        }

        public Query SetPageSize(int? pageSize)
        {
            if (pageSize != null && pageSize < 0)
                throw new ArgumentOutOfRangeException(nameof(pageSize));

            PageSize = pageSize;
            return this;
        }

        public Query SetOrder(string field, OrderType orderType)
        {
            if (string.IsNullOrWhiteSpace(field))
                throw new ArgumentException(nameof(field));

            Order = (field, orderType);
            return this;
        }

        public string Build()
        {
            // For example, fields name and href, page 2 and a descending order on name give
            // &fields=name,href&page=2&sortDesc=name. Values are appended as given, and an empty
            // Fields array adds nothing.
            var sb = new StringBuilder();

            if (Fields != null && Fields.Length > 0)
                sb.AppendFormat("&fields={0}", string.Join(",", Fields));

            // Only null is skipped, so an empty filter still yields &filter=.
            if (Filter != null)
                sb.AppendFormat("&filter={0}", Filter);

            if (Offset != null)
                sb.AppendFormat("&offset={0}", Offset);

            if (Page != null)
                sb.AppendFormat("&page={0}", Page);

            if (PageSize != null)
                sb.AppendFormat("&pageSize={0}", PageSize);

            if (Order != null)
            {
                // Any value other than Ascending maps to sortDesc.
                string orderType = Order.Value.orderType == OrderType.Ascending ? "sortAsc" : "sortDesc";
                sb.AppendFormat("&{0}={1}", orderType, Order.Value.field);
            }

            return sb.ToString();
        }

        public enum OrderType
        {
            Ascending,
            Desc
        }
    }
}
