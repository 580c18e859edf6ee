/*
 * Requires a DOT crossing number unless the train is marked unknown or not applicable, adding a
 * user-facing Error that names both of those options.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DotCrossingNumberMustNotBeEmptyIfApplicable : ValidationRuleBase<Train>
    {
        public DotCrossingNumberMustNotBeEmptyIfApplicable(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // Either flag alone is enough to skip the check. The null-if rules then verify that no
            // number remains.
            if (target.IsDotCrossingNumberUnknown || target.IsDotCrossingNumberNotApplicable)
            {
                return;
            }

            // Null, empty and whitespace-only strings all count as missing, so a value made only
            // of spaces is reported.
            if (string.IsNullOrWhiteSpace(target.DotCrossingNumber))
            {
                report.AddRecord(ValidationStatus.Error)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.DotCrossingNumber))
                      .Append("You must enter the DOT crossing number at which " + MetadataProvider.GetHumanReadableDescription(target) + " was located or select Unknown or Not Applicable.");
            }
        }
    }
}
