/*
 * Model binder provider that hands every DateTime and DateTime? model to
 * UtcAwareDateTimeModelBinder. MvcConfigurationRegistrator inserts it first, so it takes
 * precedence over MVC's built-in DateTime binding.
 */
using System;
using System.Globalization;

using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.Primitives;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class DateTimeModelBinderProvider : IModelBinderProvider
   {
      /// <summary>
      /// Whitespace is allowed anywhere in the input, and AdjustToUniversal returns the value as
      /// UTC: input with offset +02:00 is shifted back two hours.
      /// </summary>
      internal static readonly DateTimeStyles SupportedStyles = DateTimeStyles.AllowLeadingWhite
                                                                | DateTimeStyles.AllowTrailingWhite
                                                                | DateTimeStyles.AllowInnerWhite
                                                                | DateTimeStyles.AdjustToUniversal;

      public IModelBinder GetBinder(ModelBinderProviderContext context)
      {
         if (context == null)
         {
            throw new ArgumentNullException(nameof(context));
         }

         if (context.Metadata.UnderlyingOrModelType == typeof(DateTime))
         {
            return new UtcAwareDateTimeModelBinder(SupportedStyles);
         }

         // Returning null makes MVC ask the next provider.
         return null;
      }
   }
}
