/*
 * Validates a DataSetInfoModel with FluentValidation. Id, StartTime, EndTime and CollectingState
 * must each be present. Once present, Id, StartTime and EndTime must differ from their type's
 * default, and CollectingState must be a defined enum member. Each property pairs an unconditional
 * NotNull rule with a second rule guarded by HasValue, so a missing value reports only the NotNull
 * failure.
 */
using FluentValidation;
using FluentValidation.Results;
using Cyleno.Reporter.CachingService.Common.v1_0_rev0.Models;
using Newtonsoft.Json;

using System.Security.Cryptography;
using System.ComponentModel.DataAnnotations;



namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    public class DataSetInfoModelValidator : AbstractValidator<DataSetInfoModel>
    {
        public DataSetInfoModelValidator()
        {
            this.RuleFor(dataSetInfoModel => dataSetInfoModel.Id).NotNull();

            // The HasValue guard keeps a null Id from also failing NotEmpty, which would otherwise
            // give two errors for one missing value.
            this.When(dataSetInfoModel => dataSetInfoModel.Id.HasValue, () =>
            {
                this.RuleFor(dataSetInfoModel => dataSetInfoModel.Id).NotEmpty();
            });

            this.RuleFor(dataSetInfoModel => dataSetInfoModel.StartTime).NotNull();

            this.When(dataSetInfoModel => dataSetInfoModel.StartTime.HasValue, () =>
            {
                this.RuleFor(dataSetInfoModel => dataSetInfoModel.StartTime).NotEmpty();
            });

            this.RuleFor(dataSetInfoModel => dataSetInfoModel.EndTime).NotNull();

            this.When(dataSetInfoModel => dataSetInfoModel.EndTime.HasValue, () =>
            {
                this.RuleFor(dataSetInfoModel => dataSetInfoModel.EndTime).NotEmpty();
            });

            this.RuleFor(dataSetInfoModel => dataSetInfoModel.CollectingState).NotNull();

            this.When(dataSetInfoModel => dataSetInfoModel.CollectingState.HasValue, () =>
            {
                this.RuleFor(dataSetInfoModel => dataSetInfoModel.CollectingState).IsInEnum();
            });
        }
    }

}
