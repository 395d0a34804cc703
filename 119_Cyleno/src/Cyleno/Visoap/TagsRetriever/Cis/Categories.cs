/*
 * Reads tag categories from a CisService as JSON and caches them by id in a dictionary held by
 * each instance.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Cyleno.Visoap.TagsRetriever.Cis
{
   class Categories
   {
      private readonly CisService _cisService;
      private Dictionary<string, CategoryModel> _catsInfoCache = new Dictionary<string, CategoryModel>();
      public Categories(CisService cisService)
      {
         _cisService = cisService ?? throw new ArgumentNullException("cisService");
      }

      public IEnumerable<CategoryModel> ListCategories()
      {
         // Each item is a JSON document for one category. Entries are overwritten by id, and the
         // returned Values view also includes categories cached earlier by GetCategoryInfo.
         foreach (string catId in _cisService.ListTagCategories())
         {
            var cat = JsonConvert.DeserializeObject<CategoryModel>(catId);
            _catsInfoCache[cat.id] = cat;
         }
         return _catsInfoCache.Values;
      }

      public CategoryModel GetCategoryInfo(string sCatID)
      {
         // try to find in cache
         if (!_catsInfoCache.TryGetValue(sCatID, out CategoryModel catInfo))
         {
            catInfo = JsonConvert.DeserializeObject<CategoryModel>(_cisService.GetCategory(sCatID));
            _catsInfoCache.Add(sCatID, catInfo);
         }
         return catInfo;
      }

      public int CachedItemsCount
      {
         get
         {
            return _catsInfoCache.Count;
         }
      }

      public struct CategoryModel
      {
         public string id;
         public string name;
         public string description;
         public string cardinality;
         /// <summary>
         /// Maps the JSON name associable_types; the other public fields bind by their own names.
         /// </summary>
         [JsonProperty("associable_types")]
         public string[] associableTypes;
         string[] usedBy;
      }
   }
}
