/*
 * Lets binding use the Name of a DataMember attribute, so a property marked [DataMember(Name =
 * "page_size")] binds from the key page_size. Without the attribute, the default name stays.
 */
using System.Linq;
using System.Runtime.Serialization;
using Microsoft.AspNetCore.Mvc.ModelBinding.Metadata;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class DataMemberBindingMetadataProvider : IBindingMetadataProvider, IMetadataDetailsProvider
   {
      public void CreateBindingMetadata(BindingMetadataProviderContext context)
      {
         var dataMemberAttribute = context.Attributes.OfType<DataMemberAttribute>().FirstOrDefault();
         if (dataMemberAttribute != null)
         {
            context.BindingMetadata.BinderModelName = dataMemberAttribute.Name;
         }
      }
   }
}
