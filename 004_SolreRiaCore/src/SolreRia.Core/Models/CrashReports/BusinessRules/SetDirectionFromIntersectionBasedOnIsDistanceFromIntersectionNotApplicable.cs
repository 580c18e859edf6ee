/*
 * Keeps DirectionFromIntersection in step with IsDistanceFromIntersectionNotApplicable. When the
 * flag is set, the direction becomes the Not Applicable reference item. When the flag is cleared,
 * a Not Applicable direction is reset to null for re-entry. Any other chosen direction is kept.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetDirectionFromIntersectionBasedOnIsDistanceFromIntersectionNotApplicable : CrashReportBusinessRuleBase
    {
        public SetDirectionFromIntersectionBasedOnIsDistanceFromIntersectionNotApplicable(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(CrashReport.IsDistanceFromIntersectionNotApplicable))
        {
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            if (document.IsDistanceFromIntersectionNotApplicable)
            {
                document.DirectionFromIntersection = referenceData.GetNotApplicable<ReferenceData.DirectionFromIntersection>();
            }
            else if (document.DirectionFromIntersection?.IsNotApplicable ?? false)
            {
                document.DirectionFromIntersection = null;
            }
        }
    }
}
