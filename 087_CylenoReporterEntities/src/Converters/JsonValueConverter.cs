/*
 * Stores a TModel as JSON text through Newtonsoft.Json, with DateTime values set to UTC on both
 * write and read. Static Default and DefaultInfo instances, a private constructor fed with
 * expression trees, and untyped delegates all route to the same two static functions. Both
 * directions log a failure and rethrow it as InvalidOperationException prefixed with the closed
 * type name, so malformed JSON surfaces as an error rather than a default value.
 */
using System;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Newtonsoft.Json;
using Serilog;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Entities.Converters
{
    public class JsonValueConverter<TModel>
        : ValueConverter
    {
        #region Fields

        /// <summary>
        /// Each closed generic type has its own statics, so Log, Default and DefaultInfo exist once
        /// per TModel. For List&lt;int&gt;, ClassName gives JsonValueConverter&lt;List`1&gt;.
        /// </summary>
        private static readonly ILogger Log = LogProvider.GetLogger(ClassName);

        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings()
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Utc
        };

        #endregion

        #region Properties

        private static string ClassName => $"JsonValueConverter<{typeof(TModel).Name}>";
        public static ValueConverter? Default { get; } = new JsonValueConverter<TModel>();
        public static ValueConverterInfo DefaultInfo { get; } = new ValueConverterInfo(typeof(TModel), typeof(string), i => new JsonValueConverter<TModel>(i.MappingHints));

        /// <inheritdoc/>
        public override Func<object, object> ConvertToProvider => value => ConvertToProviderFunc((TModel)value);

        /// <inheritdoc/>
        public override Func<object, object> ConvertFromProvider => value => ConvertFromProviderFunc((string)value);

        /// <inheritdoc/>
        public override Type ModelClrType => typeof(TModel);

        /// <inheritdoc/>
        public override Type ProviderClrType => typeof(string);

        /// <inheritdoc/> (abstract since EF Core 9: the expression that yields this converter)
        public override Expression ConstructorExpression => Expression.Property(null, typeof(JsonValueConverter<TModel>).GetProperty(nameof(Default)));

        #endregion

        #region Constructors

        private JsonValueConverter(ConverterMappingHints? mappingHints = null)
            : base(ConvertTo(), ConvertFrom(), mappingHints)
        { }

        #endregion

        #region Functions

        private static string ConvertToProviderFunc(TModel arg)
        {
            try
            {
                return JsonConvert.SerializeObject(arg, null, JsonSettings);
            }
            catch(Exception e)
            {
                // The log entry includes the value's ToString, or NULL when arg is null.
                Log.Error(e, $"Failed to serialize: {arg?.ToString() ?? "NULL"}");
                throw new InvalidOperationException($"{ClassName}: {e.Message}", e);
            }
        }

        private static TModel? ConvertFromProviderFunc(string value)
        {
            try
            {
                // Null, empty or whitespace text yields default(TModel), which is null for
                // reference types and the zero value for structs. Any other text is parsed and may
                // throw.
                return string.IsNullOrWhiteSpace(value) ? default : JsonConvert.DeserializeObject<TModel?>(value, JsonSettings);
            }
            catch (Exception e)
            {
                Log.Error(e, $"Failed to deserialize: {value}");
                throw new InvalidOperationException($"{ClassName}: {e.Message}", e);
            }
        }

        #endregion

        #region Expression

        private static Expression<Func<TModel, string>> ConvertTo()
        {
            return model => ConvertToProviderFunc(model);
        }

        private static Expression<Func<string, TModel>> ConvertFrom()
        {
            return value => ConvertFromProviderFunc(value);
        }

        #endregion
    }
}
