/*
 * Guesses the unit of DistanceFromIntersection whenever that value changes. Values below
 * AutoUnitThreshold, or with a fractional part, are taken as miles; whole numbers of 5 or more are
 * taken as feet. Clearing the distance leaves the unit unchanged.
 */
using System;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class GuessDistanceFromIntersectionUnitFromMeasurement : CrashReportBusinessRuleBase
    {
        public static readonly decimal AutoUnitThreshold = 5m;

        public GuessDistanceFromIntersectionUnitFromMeasurement(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(CrashReport.DistanceFromIntersection))
        {
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            var value = document.DistanceFromIntersection;

            if (!value.HasValue)
            {
                return;
            }

            // For example, 2 and 12.5 give Miles and 150 gives Feet. Exactly 5 is whole and not
            // below the threshold, so it gives Feet.
            if (value < AutoUnitThreshold || (value.Value - Math.Truncate(value.Value)) != 0m)
            {
                document.DistanceFromIntersectionUnit = DistanceUnit.Miles;
            }
            else
            {
                document.DistanceFromIntersectionUnit = DistanceUnit.Feet;
            }
        }
    }
}
