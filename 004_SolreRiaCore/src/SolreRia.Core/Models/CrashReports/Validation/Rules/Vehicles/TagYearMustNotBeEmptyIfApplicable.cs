/*
 * Requires a registration year for the vehicle unless the tag year is marked unknown, the tag is
 * non-expiring or the tag is missing. A null year with none of those flags set adds an error
 * record aimed at TagYear.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TagYearMustNotBeEmptyIfApplicable : ValidationRuleBase<Vehicle>
    {
        public TagYearMustNotBeEmptyIfApplicable(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // Each exemption flag counts only when it is exactly true, so these early returns give
            // the same result in any order.
            if (target.IsTagYearUnknown == true)
            {
                return;
            }
            if (target.IsTagNonExpiring == true)
            {
                return;
            }
            if (target.IsTagMissing == true)
            {
                return;
            }
            if (target.TagYear == null)
            {
                report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.TagYear))
                .Append("You must enter the registration year for " + MetadataProvider.GetHumanReadableDescription(target) + " or select Unknown or Non-expiring.");
            }
        }
    }
}
