/*
 * Errors when a work zone circumstance description is present while the circumstance is unset or
 * does not require a description.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkZoneCircumstanceDescriptionMustBeNullIfNotRequired : ValidationRuleBase<CrashReport>
    {
        public WorkZoneCircumstanceDescriptionMustBeNullIfNotRequired(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null circumstance is treated like one that needs no description, so any text
            // entered with no circumstance chosen is reported.
            if (target.WorkZoneCircumstance == null || !target.WorkZoneCircumstance.RequiresDescription)
            {
                // The test is for null, not blank: an empty string still raises the error.
                if (target.WorkZoneCircumstanceDescription != null)
                {
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, nameof(CrashReport.WorkZoneCircumstanceDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(CrashReport.WorkZoneCircumstanceDescription)} must be null if {nameof(CrashReport.WorkZoneCircumstance)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
