/*
 * Reports a SystemError when a train has a DOT crossing number while its unknown flag is set,
 * using the same pattern as the not-applicable check.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DotCrossingNumberMustBeNullIfUnknown : ValidationRuleBase<Train>
    {
        public DotCrossingNumberMustBeNullIfUnknown(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // The same null-only test applies, so an empty string with the unknown flag set is
            // still reported. Both flags may be set at once; this rule looks only at the unknown
            // flag.
            if (target.DotCrossingNumber != null && target.IsDotCrossingNumberUnknown)
            {
                report.AddRecord(ValidationStatus.SystemError)
                      .ForRule(this)
                      .AddTarget(target, nameof(Train.DotCrossingNumber))
                      .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.DotCrossingNumber)} must be null when {nameof(Train.IsDotCrossingNumberUnknown)} is true.");
            }
        }
    }
}
