/*
 * Adds a record, at AddRecord's default status, when a crash report has no WorkZoneType selected.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkZoneTypeMustNotBeEmpty : ValidationRuleBase<CrashReport>
    {
        public WorkZoneTypeMustNotBeEmpty(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Only null is checked here. Whether the chosen type also needs a description is left
            // to the two WorkZoneTypeDescription rules.
            if (target.WorkZoneType is null)
            {
                report.AddRecord()
                      .ForRule(this)
                      .AddTarget(target, nameof(target.WorkZoneType))
                      .Append("You must select the type of work zone present at the crash site.");
            }
        }
    }
}
