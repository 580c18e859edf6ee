/*
 * Adds a record at AddRecord's default status when a witness's LastName is null, empty or
 * whitespace only. A missing first name only draws a Notice through FirstNameShouldNotBeEmpty.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class LastNameMustNotBeEmpty : ValidationRuleBase<Witness>
    {
        public LastNameMustNotBeEmpty(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            // A last name made only of spaces or tabs fails this check as well.
            if (string.IsNullOrWhiteSpace(target.LastName))
            {
                report.AddRecord()
                      .ForRule(this)
                      .AddTarget(target, nameof(target.LastName))
                      .Append($"You must enter the last name of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
