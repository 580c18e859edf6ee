/*
 * Reports a SystemError when the estimated speed before braking is negative, with a message built
 * from the code description and the property name.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class EstimatedSpeedBeforeBrakingMustNotBeLessThanZero : ValidationRuleBase<Train>
    {
        public EstimatedSpeedBeforeBrakingMustNotBeLessThanZero(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing speed is skipped here, so it is reported only once, by the not-empty rule.
            if (!target.EstimatedSpeedBeforeBraking.HasValue)
            {
                return;
            }
            // Zero passes: -1 is reported and 0 is not.
            if (target.EstimatedSpeedBeforeBraking < 0)
            {
                report.AddRecord(ValidationStatus.SystemError)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.EstimatedSpeedBeforeBraking))
                      .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.EstimatedSpeedBeforeBraking)} cannot be less than zero.");
            }
        }
    }
}
