/*
 * Requires an estimated speed before braking, and a train with no value gets a user-facing Error
 * targeting that property.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class EstimatedSpeedBeforeBrakingMustNotBeEmpty : ValidationRuleBase<Train>
    {
        public EstimatedSpeedBeforeBrakingMustNotBeEmpty(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only absence is checked here. A negative value passes and is reported by
            // EstimatedSpeedBeforeBrakingMustNotBeLessThanZero, while both rules accept zero.
            if (!target.EstimatedSpeedBeforeBraking.HasValue)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.EstimatedSpeedBeforeBraking))
                      .Append("You must enter the estimated speed of " + MetadataProvider.GetHumanReadableDescription(target) + " before brakes were applied in anticipation of collision.");
            }
        }
    }
}
