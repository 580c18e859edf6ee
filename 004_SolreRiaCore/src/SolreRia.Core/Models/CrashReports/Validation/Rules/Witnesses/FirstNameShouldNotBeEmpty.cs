/*
 * Adds a Notice when a witness's FirstName is null, empty or whitespace only.
 * LastNameMustNotBeEmpty, by contrast, adds a record at AddRecord's default status for a missing
 * last name.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Witnesses
{
    public class FirstNameShouldNotBeEmpty : ValidationRuleBase<Witness>
    {
        public FirstNameShouldNotBeEmpty(IMetadataProvider<Witness> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Witness target, ValidationReport report, IDictionary<string, object> context)
        {
            // For example, a first name of two spaces counts as empty and is reported.
            if (string.IsNullOrWhiteSpace(target.FirstName))
            {
                report.AddRecord(ValidationStatus.Notice)
                      .ForRule(this)
                      .AddTarget(target, nameof(target.FirstName))
                      .Append($"You should enter the first name of {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
