/*
 * Records a Critical result on a vehicle's license plate type when the plate type is not
 * out-of-state but the tag state's code differs from "LA". If either the plate type or the tag
 * state is null, nothing is checked.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class LicensePlateTypeMustBeOutOfStateIfTagStateIsNotDorneto : ValidationRuleBase<Vehicle>
    {
        public LicensePlateTypeMustBeOutOfStateIfTagStateIsNotDorneto(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.LicensePlateType == null || target.TagState == null)
                return;

            // The code comparison is ordinal and case-sensitive. A tag state whose code is exactly
            // "LA" never triggers this record, whatever the plate type.
            if (!target.LicensePlateType.IsOutOfState && target.TagState.Code != "LA")
                report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(target.LicensePlateType)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.LicensePlateType)} must be out-of-state license plate if {nameof(target.TagState)} is not Dorneto.");
        }
    }
}
