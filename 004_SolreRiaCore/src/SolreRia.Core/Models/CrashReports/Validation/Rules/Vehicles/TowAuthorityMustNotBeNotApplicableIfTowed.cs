/*
 * Forbids the Not Applicable tow authority for a vehicle whose tow status has the Yes tag. A null
 * tow status, or one without the Yes tag, skips the check.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TowAuthorityMustNotBeNotApplicableIfTowed : ValidationRuleBase<Vehicle>
    {
        public TowAuthorityMustNotBeNotApplicableIfTowed(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.TowStatus == null)
            {
                return;
            }
            if (target.TowStatus.IsYes == false)
            {
                return;
            }
            // A null authority is left to the must-not-be-empty rule, which reports it as an
            // ordinary error. Only an explicit Not Applicable choice on a towed vehicle adds this
            // fatal record.
            if (target.TowAuthority != null && target.TowAuthority.IsNotApplicable == true)
            {
                report
                .AddRecord(ValidationStatus.FatalError)
                .ForRule(this)
                .AddTarget(target, nameof(target.TowAuthority))
                .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TowAuthority)} must not be Not Applicable when {nameof(target.TowStatus)} has the Yes tag.");
            }
        }
    }
}
