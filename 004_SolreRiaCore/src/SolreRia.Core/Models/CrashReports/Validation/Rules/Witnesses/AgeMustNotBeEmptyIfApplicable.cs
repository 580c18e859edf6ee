/*
 * Adds a record, at AddRecord's default status, when a witness's age is not marked unknown but Age
 * has no value.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class AgeMustNotBeEmptyIfApplicable : ValidationRuleBase<Witness>
    {
        public AgeMustNotBeEmptyIfApplicable(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            // With the flag set, the age is expected to be absent, which AgeMustBeNullIfUnknown
            // checks.
            if (target.IsAgeUnknown)
                return;

            // Only presence matters here. The 0 to 150 range is checked by
            // AgeMustBeBetween0And150.
            if (!target.Age.HasValue)
            {
                report.AddRecord()
                      .ForRule(this)
                      .AddTarget(target, nameof(target.Age))
                      .Append($"You must enter the age of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
