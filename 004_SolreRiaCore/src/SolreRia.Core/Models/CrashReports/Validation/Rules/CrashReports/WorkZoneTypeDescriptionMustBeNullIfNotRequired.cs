/*
 * Adds an Information record when WorkZoneTypeDescription holds a value that the chosen
 * WorkZoneType does not call for. It mirrors WorkZoneTypeDescriptionMustNotBeEmptyIfRequired,
 * which covers types whose RequiresDescription is true.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkZoneTypeDescriptionMustBeNullIfNotRequired : ValidationRuleBase<CrashReport>
    {
        public WorkZoneTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // A null WorkZoneType is treated like a type that needs no description, so any
            // description is then flagged.
            if (target.WorkZoneType is null || !target.WorkZoneType.RequiresDescription)
            {
                // Any non-null value counts here, even blank text that the required rule would
                // treat as empty.
                if (target.WorkZoneTypeDescription != null)
                {
                    report.AddRecord(ValidationStatus.Information)
                          .ForRule(this)
                          .AddTarget(target, nameof(target.WorkZoneTypeDescription))
                          .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.WorkZoneTypeDescription)} must be null if {nameof(target.WorkZoneType)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
