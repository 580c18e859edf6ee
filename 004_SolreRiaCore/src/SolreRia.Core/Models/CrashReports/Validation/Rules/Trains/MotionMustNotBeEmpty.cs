/*
 * Requires the train's motion to be set, adding a user-facing Error targeting Motion when it is
 * null.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class MotionMustNotBeEmpty : ValidationRuleBase<Train>
    {
        public MotionMustNotBeEmpty(IMetadataProvider<Train> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null is tested, so any assigned motion value passes.
            if (target.Motion == null)
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.Motion))
                      .Append("You must indicate whether " + MetadataProvider.GetHumanReadableDescription(target) + " was in motion at the time of the crash.");
            }
        }
    }
}
