/*
 * Reports an Error on a vehicle's liability insurance NAIC number when it is missing and neither
 * the vehicle's uninsured flag nor its unknown-number flag is set. The two flags are checked first
 * as early exits, so either one switches the requirement off.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class LiabilityInsuranceNaicNumberMustNotBeEmptyIfApplicable : ValidationRuleBase<Vehicle>
    {
        public LiabilityInsuranceNaicNumberMustNotBeEmptyIfApplicable(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.IsUninsured)
                return;

            if (target.IsLiabilityInsuranceNaicNumberUnknown)
                return;

            // IsNullOrWhiteSpace counts null, an empty string and a string of only spaces as
            // missing, so a blank entry fails just like an absent one.
            if (string.IsNullOrWhiteSpace(target.LiabilityInsuranceNaicNumber))
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.LiabilityInsuranceNaicNumber))
                    .Append($"You must enter the NAIC number of the company that insured {MetadataProvider.GetHumanReadableDescription(target)}, select Unknown if the number is not known, or select Uninsured if it was not insured.");
        }
    }
}
