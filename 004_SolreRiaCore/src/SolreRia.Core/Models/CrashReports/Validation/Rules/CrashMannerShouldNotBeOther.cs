/*
 * Gives a Caution whenever the selected manner has the RequiresDescription flag, which the message
 * treats as meaning "Other". The three-line message reminds the user to fill in a description and
 * to draw the actual manner in the diagram.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class CrashMannerShouldNotBeOther : ValidationRuleBase<CrashReport>
    {
        public CrashMannerShouldNotBeOther(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // The null-conditional operator with "?? false" makes a missing manner count as false,
            // so no record is raised and nothing is dereferenced.
            if (target.CrashManner?.RequiresDescription ?? false)
            {
                report.AddRecord(ValidationStatus.Caution)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.CrashManner))
                    .AppendLine("You should only select Other for the Manner of Crash if none of the other values accurately describe the crash.")
                    .AppendLine("You must describe the manner of the crash in the Description field.")
                    .Append("Your diagram must also illustrate the actual manner of crash.");
            }
        }
    }
}
