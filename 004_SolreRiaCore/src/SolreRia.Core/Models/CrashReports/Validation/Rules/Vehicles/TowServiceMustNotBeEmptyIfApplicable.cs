/*
 * Requires a tow service name for a towed vehicle. When the tow status is present and has the Yes
 * tag and the tow service is not marked unknown, a null or blank name adds an error record aimed
 * at TowService.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TowServiceMustNotBeEmptyIfApplicable : ValidationRuleBase<Vehicle>
    {
        public TowServiceMustNotBeEmptyIfApplicable(IMetadataProvider<Vehicle> metadataProvider)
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
            if (target.IsTowServiceUnknown == true)
            {
                return;
            }
            // Whitespace-only names count as empty, so "  " fails just like null.
            if (String.IsNullOrWhiteSpace(target.TowService) == true)
            {
                report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.TowService))
                .Append("You must enter the name of the towing service that towed " + MetadataProvider.GetHumanReadableDescription(target) + " or select Unknown.");
            }
        }
    }
}
