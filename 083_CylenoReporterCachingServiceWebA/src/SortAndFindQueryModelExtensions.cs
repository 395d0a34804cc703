/*
 * Converts the API sort-and-find model into a SortAndFindQuery. AutoMapper first maps it onto a
 * private model, and that model's own ToQuery then builds the query.
 */
using System;
using AutoMapper;
using Cyleno.Reporter.CachingService.WebApi.v_latest.Models;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Extensions;
using Cyleno.Reporter.SortAndFind.Abstractions.Models;
using SortAndFindQueryModel = Cyleno.Reporter.CachingService.WebApi.v_latest.Models.SortAndFindQueryModel;

namespace Cyleno.Reporter.CachingService.WebApi
{
    public static class SortAndFindQueryModelExtensions
    {
        /// <summary>
        /// The mapper configuration is built once, on first use, and then shared; the default Lazy
        /// mode makes that first build thread-safe.
        /// </summary>
        private static readonly Lazy<IMapper> LazyMapper  = new(InitMapper);
        
        public static SortAndFindQuery ToQuery(this SortAndFindQueryModel model)
        {
            var privateModel = LazyMapper.Value.Map<SortAndFindQueryPrivateModel>(model);
            return privateModel.ToQuery();
        }
        
        private static IMapper InitMapper()
        {
            return new MapperConfiguration(cfg =>
            {
                // This is the only map configured, and it matches members by name.
                cfg.CreateMap<SortAndFindQueryModel, SortAndFindQueryPrivateModel>();
            }).CreateMapper();
        }
    }
}
