/*
 * Maps a string property to a string column, passing written values through Encryption.EncryptData
 * and read values through Encryption.DecryptData. EF Core may call either the untyped
 * ConvertToProvider/ConvertFromProvider delegates or the expression trees given to the base
 * constructor, and both paths reach the same two static functions. A failed write throws, while a
 * failed read falls back to an empty string.
 */
using System;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Serilog;
using SelvoVio;
using Cyleno.Reporter.Shared;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Entities.Converters
{
    public class CryptedStringConverter : ValueConverter
    {
        #region Fields

        private static readonly ILogger Log = LogProvider.GetLogger();

        #endregion

        #region Properties

        private static string ClassName => nameof(CryptedStringConverter);
        public static ValueConverter Default { get; } = new CryptedStringConverter();
        /// <summary>
        /// Factory EF Core can call with mapping hints; it builds a new converter carrying those
        /// hints, whereas Default has none.
        /// </summary>
        public static ValueConverterInfo DefaultInfo { get; } = new ValueConverterInfo(typeof(string), typeof(string), i => new CryptedStringConverter(i.MappingHints));

        /// <inheritdoc/>
        public override Func<object, object> ConvertToProvider => value => ConvertToProviderFunc((string)value);

        /// <inheritdoc/>
        public override Func<object, object> ConvertFromProvider => value => ConvertFromProviderFunc((string)value);

        /// <inheritdoc/>
        public override Type ModelClrType => typeof(string);

        /// <inheritdoc/>
        public override Type ProviderClrType => typeof(string);

        /// <inheritdoc/> (abstract since EF Core 9: the expression that yields this converter)
        public override Expression ConstructorExpression => Expression.Property(null, typeof(CryptedStringConverter).GetProperty(nameof(Default)));

        #endregion

        #region Constructors

        private CryptedStringConverter(ConverterMappingHints? mappingHints = null)
            : base(ConvertTo(), ConvertFrom(), mappingHints)
        { }

        #endregion

        #region Functions

        private static string ConvertToProviderFunc(string arg)
        {
            try
            {
                // A null model value is passed on as an empty string, so null and empty strings
                // are written alike.
                return Encryption.EncryptData(arg ?? string.Empty);
            }
            catch (Exception e) when (!e.IsUiException())
            {
                // Reached only for exceptions where IsUiException is false. These are wrapped with
                // the class name before the message, and all others propagate unchanged.
                throw new InvalidOperationException($"{ClassName}: {e.Message}", e);
            }
        }

        private static string ConvertFromProviderFunc(string value)
        {
            try
            {
                return Encryption.DecryptData(value ?? string.Empty);
            }
            catch (Exception e)
            {
                // Every decryption failure is logged and turned into an empty string, so an
                // unreadable stored value reads as empty instead of throwing.
                Log.Error(e);
                return string.Empty;
            }
        }

        #endregion

        #region Expression

        private static Expression<Func<string, string>> ConvertTo()
        {
            return model => ConvertToProviderFunc(model);
        }

        private static Expression<Func<string, string>> ConvertFrom()
        {
            return value => ConvertFromProviderFunc(value);
        }

        #endregion
    }
}
