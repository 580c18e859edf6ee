/*
 * Adds an Information record when a witness's Age is set but lies outside 0 to 150, with both ends
 * included. An unset Age is left to AgeMustNotBeEmptyIfApplicable.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class AgeMustBeBetween0And150 : ValidationRuleBase<Witness>
    {
        public AgeMustBeBetween0And150(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            if (!target.Age.HasValue)
                return;

            // For example, 0 and 150 pass, while -1 and 151 are reported. IsAgeUnknown is not
            // checked, so a set age is range-checked either way.
            if (target.Age.Value < 0 || target.Age > 150)
            {
                report.AddRecord(ValidationStatus.Information)
                      .ForRule(this)
                      .AddTarget(target, nameof(target.Age))
                      .Append($"{MetadataProvider.GetHumanReadableDescription(target)}.{nameof(target.Age)} must be between 0 and 150.");
            }
        }
    }
}
