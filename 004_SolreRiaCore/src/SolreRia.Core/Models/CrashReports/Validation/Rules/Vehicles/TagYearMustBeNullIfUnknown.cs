/*
 * Flags a vehicle whose tag year is filled in even though the tag year is marked unknown. It adds
 * a fatal-error record to the report that targets TagYear and names the vehicle by its code
 * description.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TagYearMustBeNullIfUnknown : ValidationRuleBase<Vehicle>
    {
        public TagYearMustBeNullIfUnknown(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IsTagYearUnknown == true)
            {
                // Only a non-null year under the unknown flag is a conflict; an unknown flag with
                // no year passes.
                if (target.TagYear != null)
                {
                    report
                    .AddRecord(ValidationStatus.FatalError)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.TagYear))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TagYear)} must be null when {nameof(target.IsTagYearUnknown)} is true.");
                }
            }
        }
    }
}
