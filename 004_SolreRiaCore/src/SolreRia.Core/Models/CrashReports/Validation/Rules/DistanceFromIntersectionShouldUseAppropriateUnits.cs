/*
 * Warns when the distance from the intersection looks too large for its unit, which suggests the
 * wrong unit or value was entered. Each unit has two thresholds: reaching the higher one gives a
 * Caution, and reaching only the lower one gives an Advisory. For feet, the message suggests the
 * same distance in miles, converted and formatted to one decimal place with Humanizer. For miles,
 * it asks the user to re-check the unit and the value. A null distance, a null unit or any other
 * unit produces no record.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using Humanizer;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class DistanceFromIntersectionShouldUseAppropriateUnits : ValidationRuleBase<CrashReport>
    {
        public DistanceFromIntersectionShouldUseAppropriateUnits(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        /// <summary>
        /// At or above this many feet, which is one full mile, a feet value gets a Caution.
        /// </summary>
        public const decimal FeetToMilesSevereWarningThreshold = 5280M;

        /// <summary>
        /// At or above this many feet, which is a quarter mile, a feet value gets an Advisory,
        /// unless the Caution threshold has already been reached.
        /// </summary>
        public const decimal FeetToMilesWarningThreshold = 1320M;

        /// <summary>
        /// At or above this many miles, the value gets a Caution.
        /// </summary>
        public const decimal MilesSevereWarningThreshold = 50M;

        /// <summary>
        /// At or above this many miles, and below the Caution threshold, the value gets an
        /// Advisory.
        /// </summary>
        public const decimal MilesWarningThreshold = 20M;

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Dividing the decimal distance by this int gives a decimal result, which is then cast
            // to double for ToQuantity.
            int feetInAMile = 5280;

            if (target.DistanceFromIntersectionUnit == DistanceUnit.Feet)
            {
                // The checks run from highest to lowest threshold, and else-if keeps them to a
                // single record. If the order were reversed, large values would only ever get the
                // Advisory.
                if (target.DistanceFromIntersection >= FeetToMilesSevereWarningThreshold)
                {
                    // Example: 6000 feet reaches 5280, and 6000 / 5280 is about 1.136, so the
                    // suggestion reads like "1.1 miles".
                    report.AddRecord(ValidationStatus.Caution)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DistanceFromIntersection))
                        .AddTarget(target, nameof(target.DistanceFromIntersectionUnit))
                        .AppendLine("You have specified a very large measurement for the Distance from Road field in feet.")
                        .Append($"Consider specifying this distance as {"mile".ToQuantity((double)(target.DistanceFromIntersection / feetInAMile), "F1")} instead of {target.DistanceFromIntersection} feet.");
                }
                else if (target.DistanceFromIntersection >= FeetToMilesWarningThreshold)
                {
                    // Example: 2640 feet falls between 1320 and 5280, so it gets an Advisory that
                    // suggests "0.5 miles".
                    report.AddRecord(ValidationStatus.Advisory)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DistanceFromIntersection))
                        .AddTarget(target, nameof(target.DistanceFromIntersectionUnit))
                        .AppendLine("You have specified a large measurement for the Distance from Road field in feet.")
                        .Append($"Consider specifying this distance as {"mile".ToQuantity((double)(target.DistanceFromIntersection / feetInAMile), "F1")} instead of {target.DistanceFromIntersection} feet.");
                }
            }
            else if (target.DistanceFromIntersectionUnit == DistanceUnit.Miles)
            {
                // Example: 60 miles gets a Caution. 30 miles fails this test and gets the Advisory
                // below.
                if (target.DistanceFromIntersection >= MilesSevereWarningThreshold)
                {
                    report.AddRecord(ValidationStatus.Caution)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DistanceFromIntersection))
                        .AddTarget(target, nameof(target.DistanceFromIntersectionUnit))
                        .AppendLine($"You have entered a very large distance ({target.DistanceFromIntersection} miles) for the Distance from Road field.")
                        .Append("Please double-check that you have selected the correct unit of measurement and entered the correct distance.");
                }
                else if (target.DistanceFromIntersection >= MilesWarningThreshold)
                {
                    report.AddRecord(ValidationStatus.Advisory)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.DistanceFromIntersection))
                        .AddTarget(target, nameof(target.DistanceFromIntersectionUnit))
                        .AppendLine($"You have entered a large distance ({target.DistanceFromIntersection} miles) for the Distance from Road field.")
                        .Append("Please double-check that you have selected the correct unit of measurement and entered the correct distance.");
                }
            }
        }
    }
}
