/*
 * Records a Critical result when the tag state is flagged unknown but the vehicle's license plate
 * type is not marked unknown. A null plate type is skipped.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class LicensePlateTypeMustBeUnknownIfTagStateUnknown : ValidationRuleBase<Vehicle>
    {
        public LicensePlateTypeMustBeUnknownIfTagStateUnknown(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.LicensePlateType == null)
                return;

            // With IsTagStateUnknown false, any plate type passes.
            if (target.IsTagStateUnknown && !target.LicensePlateType.IsUnknown)
                report.AddRecord(ValidationStatus.Critical).ForRule(this).AddTarget(target, nameof(target.LicensePlateType)).Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.LicensePlateType)} must be unknown if {nameof(target.IsTagStateUnknown)} is true.");
        }
    }
}
