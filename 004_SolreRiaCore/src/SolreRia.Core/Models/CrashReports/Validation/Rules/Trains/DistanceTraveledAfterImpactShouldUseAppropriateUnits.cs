/*
 * Flags train after-impact distances that look too large for their unit, adding one record to the
 * report that targets both the distance and its unit. Feet and miles each have two thresholds.
 * Reaching the higher one adds a Warning, reaching only the lower one adds a SuggestedImprovement,
 * and values below both add nothing. Feet messages suggest the equivalent figure in miles, while
 * mile messages ask the user to recheck the unit and the value. A unit that is null, or is neither
 * feet nor miles, is not checked.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using Humanizer;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DistanceTraveledAfterImpactShouldUseAppropriateUnits : ValidationRuleBase<Train>
    {
        /// <summary>
        /// Feet per mile. A feet value at or above it is at least a mile and raises a Warning, and
        /// both feet branches divide by it to convert the entry to miles.
        /// </summary>
        public static readonly decimal FeetToMilesSevereWarningThreshold = 5280;

        /// <summary>
        /// A quarter of 5280 feet. Feet values from here up to, but not including, 5280 raise a
        /// SuggestedImprovement.
        /// </summary>
        public static readonly decimal FeetToMilesWarningThreshold = 1320;

        /// <summary>
        /// Mile values at or above this raise a Warning.
        /// </summary>
        public static readonly decimal MilesSevereWarningThreshold = 50;

        /// <summary>
        /// Mile values from this up to, but not including, 50 raise a SuggestedImprovement.
        /// </summary>
        public static readonly decimal MilesWarningThreshold = 20;

        public DistanceTraveledAfterImpactShouldUseAppropriateUnits(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DistanceTraveledAfterImpactUnit == DistanceUnit.Feet)
            {
                if (target.DistanceTraveledAfterImpact >= FeetToMilesSevereWarningThreshold)
                {
                    // Worked example: 10560 feet divided by 5280 gives 2. The result is formatted
                    // to one decimal place as a quantity of the word mile by Humanizer and shown
                    // next to the original feet figure.
                    report.AddRecord(ValidationStatus.Warning)
                          .ForRule(this)
                          .AddTarget(target, nameof(Train.DistanceTraveledAfterImpact))
                          .AddTarget(target, nameof(Train.DistanceTraveledAfterImpactUnit))
                          .AppendLine("You have entered a very large measurement for the distance "
                              + MetadataProvider.GetHumanReadableDescription(target) + " traveled after impact in feet.")
                          .Append($"Consider specifying this distance as {"mile".ToQuantity((double)(target.DistanceTraveledAfterImpact / FeetToMilesSevereWarningThreshold), "F1")} instead of {target.DistanceTraveledAfterImpact} feet.");
                }
                else if (target.DistanceTraveledAfterImpact >= FeetToMilesWarningThreshold)
                {
                    // 2640 feet lands here (1320 <= 2640 < 5280) and is suggested as 0.5 miles.
                    // The divisor is the same 5280 used in the Warning branch.
                    report.AddRecord(ValidationStatus.SuggestedImprovement)
                          .ForRule(this)
                          .AddTarget(target, nameof(Train.DistanceTraveledAfterImpact))
                          .AddTarget(target, nameof(Train.DistanceTraveledAfterImpactUnit))
                          .AppendLine("You have entered a large measurement for the distance "
                              + MetadataProvider.GetHumanReadableDescription(target) + " traveled after impact in feet.")
                          .Append($"Consider specifying this distance as {"mile".ToQuantity((double)(target.DistanceTraveledAfterImpact / FeetToMilesSevereWarningThreshold), "F1")} instead of {target.DistanceTraveledAfterImpact} feet.");
                }
            }
            else if (target.DistanceTraveledAfterImpactUnit == DistanceUnit.Miles)
            {
                // These checks run only when the unit is miles, so 30 gives a SuggestedImprovement
                // and 50 gives a Warning. The message repeats the entered distance rather than
                // converting it.
                if (target.DistanceTraveledAfterImpact >= MilesSevereWarningThreshold)
                {
                    report.AddRecord(ValidationStatus.Warning)
                          .ForRule(this)
                          .AddTarget(target, nameof(Train.DistanceTraveledAfterImpact))
                          .AddTarget(target, nameof(Train.DistanceTraveledAfterImpactUnit))
                          .AppendLine($"You have entered a very large distance ({target.DistanceTraveledAfterImpact} miles) for the distance " + MetadataProvider.GetHumanReadableDescription(target) + " traveled after impact.")
                          .Append("Please double-check that you have selected the correct unit of measurement and entered the correct distance.");
                }
                else if (target.DistanceTraveledAfterImpact >= MilesWarningThreshold)
                {
                    report.AddRecord(ValidationStatus.SuggestedImprovement)
                          .ForRule(this)
                          .AddTarget(target, nameof(Train.DistanceTraveledAfterImpact))
                          .AddTarget(target, nameof(Train.DistanceTraveledAfterImpactUnit))
                          .AppendLine($"You have entered a large distance ({target.DistanceTraveledAfterImpact} miles) for the distance " + MetadataProvider.GetHumanReadableDescription(target) + " traveled after impact.")
                          .Append("Please double-check that you have selected the correct unit of measurement and entered the correct distance.");
                }
            }
        }
    }
}
