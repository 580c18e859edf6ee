/*
 * Requires the Not Applicable tow authority whenever the vehicle's tow status is known and not
 * tagged Yes. A null tow status skips the check.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TowAuthorityMustBeNotApplicableIfNotTowed : ValidationRuleBase<Vehicle>
    {
        public TowAuthorityMustBeNotApplicableIfNotTowed(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.TowStatus == null)
            {
                return;
            }
            if (target.TowStatus.IsYes == true)
            {
                return;
            }
            // A null tow authority fails here too, so an untowed vehicle must carry the explicit
            // Not Applicable value rather than leave it empty; the fatal record targets
            // TowAuthority.
            if (target.TowAuthority == null || target.TowAuthority.IsNotApplicable == false)
            {
                report
                .AddRecord(ValidationStatus.FatalError)
                .ForRule(this)
                .AddTarget(target, nameof(target.TowAuthority))
                .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.TowAuthority)} must be Not Applicable when {nameof(target.TowStatus)} does not have the Yes tag.");
            }
        }
    }
}
