/*
 * Adds an Information record suggesting the vehicle may be a commercial motor vehicle and listing
 * the motor carrier fields still empty. It fires only when a carrier type is set that is neither
 * "No" nor RequiresMotorCarrierDetails, the configuration or weight rating is non-default, and at
 * least one carrier field is missing. A boolean is computed for each carrier field first, and
 * these flags drive both the decision and which properties the record targets. The record lists
 * only the missing fields, and the message names which of configuration, weight rating and carrier
 * type led to the suggestion.
 */
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.ReferenceData;
using Humanizer;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class MotorCarrierInformationShouldBeConsistentWithVehicleConfigurationAndWeightRating : ValidationRuleBase<Vehicle>
    {
        public MotorCarrierInformationShouldBeConsistentWithVehicleConfigurationAndWeightRating(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {

        }

        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // With no carrier type the required-type rule already warns, so this rule does
            // nothing.
            if (target.MotorCarrierType == null)
            {
                return;
            }

            // The rule returns only when both values are null. If just one is null, the other is
            // still evaluated below.
            if (target.VehicleConfiguration == null && target.WeightRating == null)
            {
                return;
            }

            // An identification type flagged IsNotApplicable counts as missing here, unlike in the
            // rule that only checks the type for null.
            bool missingMotorCarrierIdentificationType = target.MotorCarrierIdentificationType == null || target.MotorCarrierIdentificationType.IsNotApplicable;
            // The null-conditional with "?? false" means state and number are never counted
            // missing when no type is selected; only the type itself is flagged then.
            bool missingMotorCarrierIdentificationState = (target.MotorCarrierIdentificationType?.RequiresIdentificationState ?? false) && target.MotorCarrierIdentificationState == null;
            bool missingMotorCarrierIdentificationNumber = (target.MotorCarrierIdentificationType?.RequiresIdentificationNumber ?? false) && string.IsNullOrWhiteSpace(target.MotorCarrierIdentificationNumber);
            // Each name, address and phone flag is suppressed by its matching "unknown" checkbox.
            // For example, IsMotorCarrierAddressUnknown true clears all four address flags at
            // once.
            bool missingMotorCarrierName = !(target.IsMotorCarrierNameUnknown) && string.IsNullOrWhiteSpace(target.MotorCarrierName);
            bool missingMotorCarrierAddressStreet = !(target.IsMotorCarrierAddressUnknown) && string.IsNullOrWhiteSpace(target.MotorCarrierAddressStreet);
            bool missingMotorCarrierAddressCity = !(target.IsMotorCarrierAddressUnknown) && string.IsNullOrWhiteSpace(target.MotorCarrierAddressCity);
            bool missingMotorCarrierAddressState = !(target.IsMotorCarrierAddressUnknown) && target.MotorCarrierAddressState == null;
            bool missingMotorCarrierAddressPostalCode = !(target.IsMotorCarrierAddressUnknown) && string.IsNullOrWhiteSpace(target.MotorCarrierAddressPostalCode);
            bool missingMotorCarrierPhoneNumber = !(target.IsMotorCarrierPhoneNumberUnknown) && string.IsNullOrWhiteSpace(target.MotorCarrierPhoneNumber);

            // If every field is either filled or marked unknown, this is false and no record is
            // produced, however heavy the vehicle is.
            bool missingAnyMotorCarrierInfo = missingMotorCarrierIdentificationType || missingMotorCarrierIdentificationState || missingMotorCarrierIdentificationNumber || missingMotorCarrierName || missingMotorCarrierAddressStreet || missingMotorCarrierAddressCity || missingMotorCarrierAddressState || missingMotorCarrierAddressPostalCode || missingMotorCarrierPhoneNumber;

            // Set when either configuration or weight rating has a value that is not its default
            // or unknown entry. Null values leave it false.
            bool hasNonDefaultConfigOrWeight = false;

            // Collects the reason words in the order configuration, weight rating, carrier type.
            // Humanize joins them with "and/or", e.g. ["configuration", "motor carrier type"]
            // becomes "configuration and/or motor carrier type".
            var motorCarrierReasons = new List<string>();

            VehicleConfiguration configuration = target.VehicleConfiguration;

            // A configuration of "No" or "Unknown" does not suggest a commercial vehicle, so it
            // adds no reason.
            if (configuration != null)
            {
                if (!configuration.IsNo && !configuration.IsUnknown)
                {
                    motorCarrierReasons.Add("configuration");
                    hasNonDefaultConfigOrWeight = true;
                }
            }
            
            WeightRating weightRating = target.WeightRating;

            // Light-weight and unknown ratings are the defaults, so only heavier known ratings add
            // a reason.
            if (weightRating != null)
            {
                if (!weightRating.IsLightWeight && !weightRating.IsUnknown)
                {
                    motorCarrierReasons.Add("weight rating");
                    hasNonDefaultConfigOrWeight = true;
                }
            }

            MotorCarrierType motorCarrierType = target.MotorCarrierType;

            if (motorCarrierType != null)
            {
                // Types with RequiresMotorCarrierDetails are skipped because the name and phone
                // rules in this folder already warn on those fields. Example: type is not "No" and
                // needs no details, configuration is a non-default value, weight is null, phone is
                // empty and not marked unknown; then all four conditions hold and a record is
                // added.
                if (!motorCarrierType.IsNo && !motorCarrierType.RequiresMotorCarrierDetails && missingAnyMotorCarrierInfo && hasNonDefaultConfigOrWeight)
                {
                    motorCarrierReasons.Add("motor carrier type");

                    // The carrier type is appended to the reasons only after the decision is made,
                    // so it always appears last in the message.
                    ValidationRecord record = report.AddRecord(ValidationStatus.Information)
                                                    .ForRule(this)
                                                    .Append($"Based on {MetadataProvider.GetHumanReadableDescription(target)}'s {motorCarrierReasons.Humanize("and/or")}, it may be qualified as a commercial motor vehicle.  Please enter the information for the motor carrier fields.");

                    // Targets are added one per missing flag, so the record points only at the
                    // empty fields, in a fixed order that follows the flag declarations.
                    if (missingMotorCarrierIdentificationType)
                    {
                        record.AddTarget(target, propertyName: nameof(target.MotorCarrierIdentificationType));
                    }

                    if (missingMotorCarrierIdentificationState)
                    {
                        record.AddTarget(target, propertyName: nameof(target.MotorCarrierIdentificationState));
                    }

                    if (missingMotorCarrierIdentificationNumber)
                    {
                        record.AddTarget(target, propertyName: nameof(target.MotorCarrierIdentificationNumber));
                    }

                    if (missingMotorCarrierName)
                    {
                        record.AddTarget(target, propertyName: nameof(target.MotorCarrierName));
                    }

                    if (missingMotorCarrierAddressStreet)
                    {
                        record.AddTarget(target, propertyName: nameof(target.MotorCarrierAddressStreet));
                    }

                    if (missingMotorCarrierAddressCity)
                    {
                        record.AddTarget(target, propertyName: nameof(target.MotorCarrierAddressCity));
                    }

                    if (missingMotorCarrierAddressState)
                    {
                        record.AddTarget(target, propertyName: nameof(target.MotorCarrierAddressState));
                    }

                    if (missingMotorCarrierAddressPostalCode)
                    {
                        record.AddTarget(target, propertyName: nameof(target.MotorCarrierAddressPostalCode));
                    }

                    if (missingMotorCarrierPhoneNumber)
                    {
                        record.AddTarget(target, propertyName: nameof(target.MotorCarrierPhoneNumber));
                    }
                }
            }
        }
    }
}
