/*
 * Records a Critical result when a vehicle is flagged as having a missing tag but its license
 * plate type is anything other than not-applicable. A null plate type is skipped.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class LicensePlateTypeMustBeNotApplicableIfTagIsMissing : ValidationRuleBase<Vehicle>
    {
        public LicensePlateTypeMustBeNotApplicableIfTagIsMissing(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.LicensePlateType == null)
                return;

            // Both conditions must hold: with IsTagMissing false, any plate type passes.
            if (target.IsTagMissing && !target.LicensePlateType.IsNotApplicable)
                report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(target.LicensePlateType)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.LicensePlateType)} must be not applicable if {nameof(target.IsTagMissing)} is true.");
        }
    }
}
