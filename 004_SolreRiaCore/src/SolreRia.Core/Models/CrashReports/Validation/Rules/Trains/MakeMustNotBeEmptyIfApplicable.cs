/*
 * Requires the train's make unless it is flagged unknown, adding a user-facing Error that targets
 * Make.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class MakeMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
    {
        public MakeMustNotBeEmptyIfApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // The unknown flag is the only exemption, and MakeMustBeNullIfUnknown then checks that
            // no make remains.
            if (target.IsMakeUnknown)
            {
                return;
            }

            // Whitespace-only makes count as empty.
            if (string.IsNullOrWhiteSpace(target.Make))
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.Make))
                      .Append("You must enter the make of " + MetadataProvider.GetHumanReadableDescription(target) + " or select Unknown.");
            }
        }
    }
}
