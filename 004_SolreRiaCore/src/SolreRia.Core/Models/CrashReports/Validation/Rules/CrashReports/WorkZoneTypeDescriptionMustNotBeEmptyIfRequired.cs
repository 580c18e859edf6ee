/*
 * Adds a record when the selected WorkZoneType has RequiresDescription set but
 * WorkZoneTypeDescription is null, empty or whitespace only. A null WorkZoneType is skipped,
 * because WorkZoneTypeMustNotBeEmpty reports it.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkZoneTypeDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<CrashReport>
    {
        public WorkZoneTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.WorkZoneType is null)
                return;

            // Types without the tag are handled by WorkZoneTypeDescriptionMustBeNullIfNotRequired,
            // which wants the description null instead.
            if (!target.WorkZoneType.RequiresDescription)
                return;

            // For example, a description of three spaces fails here, because IsNullOrWhiteSpace
            // treats it as empty.
            if (string.IsNullOrWhiteSpace(target.WorkZoneTypeDescription))
            {
                report.AddRecord()
                      .ForRule(this)
                      .AddTarget(target, nameof(target.WorkZoneTypeDescription))
                      .Append("You must describe the type of work zone present at the location of the crash.");
            }
        }
    }
}
