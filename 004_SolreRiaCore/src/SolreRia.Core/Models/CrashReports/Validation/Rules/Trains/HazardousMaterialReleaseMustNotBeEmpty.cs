/*
 * Requires the train's hazardous material release answer to be set, adding a user-facing Error
 * targeting that property when it is null. Unlike the class and ID rules, this check runs
 * regardless of the placard status.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class HazardousMaterialReleaseMustNotBeEmpty : ValidationRuleBase<Train>
    {
        public HazardousMaterialReleaseMustNotBeEmpty(IMetadataProvider<Train> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.HazardousMaterialRelease == null)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.HazardousMaterialRelease))
                      .Append("You must indicate whether hazardous materials were released from the cargo compartment of " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
