/*
 * Requires a non-blank tow authority description when the vehicle's tow authority has
 * RequiresDescription set. With no tow authority, or one that needs no description, the check ends
 * early.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TowAuthorityDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Vehicle>
    {
        public TowAuthorityDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.TowAuthority == null)
            {
                return;
            }
            if (target.TowAuthority.RequiresDescription == false)
            {
                return;
            }
            // IsNullOrWhiteSpace treats null, "" and "   " alike, so a description made only of
            // spaces still adds the error record, unlike the null-only test in the must-be-null
            // rule.
            if (String.IsNullOrWhiteSpace(target.TowAuthorityDescription) == true)
            {
                report
                .AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, nameof(target.TowAuthorityDescription))
                .Append("You must describe the entity that authorized the towing of " + MetadataProvider.GetHumanReadableDescription(target) + ".");
            }
        }
    }
}
