/*
 * Marks a crash report incomplete when the chosen work zone circumstance requires a description
 * and none is written.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkZoneCircumstanceDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<CrashReport>
    {
        public WorkZoneCircumstanceDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // No circumstance means there is nothing to describe; the empty selection itself is
            // reported by WorkZoneCircumstanceMustNotBeEmpty.
            if (target.WorkZoneCircumstance == null)
            {
                return;
            }

            if (!target.WorkZoneCircumstance.RequiresDescription)
            {
                return;
            }

            // Null, empty and whitespace-only text all count as missing, so a description of "  "
            // still yields the Incomplete record.
            if (String.IsNullOrWhiteSpace(target.WorkZoneCircumstanceDescription))
            {
                report.AddRecord(ValidationStatus.Incomplete)
                      .ForRule(this)
                      .AddTarget(target, nameof(CrashReport.WorkZoneCircumstanceDescription))
                      .Append($"You must describe the special circumstance applicable to the work zone at the crash site.");
            }
        }
    }
}
