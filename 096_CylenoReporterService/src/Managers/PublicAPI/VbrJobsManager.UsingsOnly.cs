using AutoMapper;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Service.SortAndFind.SqlExpression.MySql;
using Cyleno.Reporter.Shared.Infos.PublicAPI.VbrJobs;
using Cyleno.Reporter.Shared.Interfaces.PublicAPI;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.Service.Managers.PublicAPI
{
    public partial class VbrJobsManager
        : IVbrJobsManager
    {
        
        
    }
}
