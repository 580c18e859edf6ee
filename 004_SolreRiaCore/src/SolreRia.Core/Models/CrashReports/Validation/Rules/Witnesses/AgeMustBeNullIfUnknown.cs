/*
 * Adds an Information record when a witness has IsAgeUnknown set but still has an Age value. It is
 * the counterpart of AgeMustNotBeEmptyIfApplicable, which requires a value when the flag is false.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class AgeMustBeNullIfUnknown : ValidationRuleBase<Witness>
    {
        public AgeMustBeNullIfUnknown(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IsAgeUnknown)
            {
                // For example, IsAgeUnknown true with Age 30 is reported. With Age unset, nothing
                // is added.
                if (target.Age.HasValue)
                {
                    report.AddRecord(ValidationStatus.Information)
                          .ForRule(this)
                          .AddTarget(target, nameof(target.Age))
                          .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.Age)} must be null when {nameof(target.IsAgeUnknown)} is true");
                }
            }
        }
    }
}
