/*
 * Sets intersection geometry and traffic control from IntersectionApproach. No forces both to
 * their Not Applicable reference items. Yes or null clears either field only if it currently holds
 * Not Applicable, so real selections are kept. An approach value that is none of these changes
 * nothing.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetIntersectionFieldsBasedOnIntersectionApproach : CrashReportBusinessRuleBase
    {
        public SetIntersectionFieldsBasedOnIntersectionApproach(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(CrashReport.IntersectionApproach))
        {
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            if ((document.IntersectionApproach == null) || document.IntersectionApproach.IsYes)
            {
                if (document.IntersectionGeometry?.IsNotApplicable ?? false)
                {
                    // Resets the geometry to its type's default value, the counterpart of nulling
                    // the traffic control below.
                    document.IntersectionGeometry = default;
                }

                if (document.IntersectionTrafficControl?.IsNotApplicable ?? false)
                {
                    document.IntersectionTrafficControl = null;
                }
            }
            else if (document.IntersectionApproach.IsNo)
            {
                // Both values come from the reference data filter passed in, using the
                // CrashReports.ReferenceData types.
                document.IntersectionGeometry = referenceData.GetNotApplicable<CrashReports.ReferenceData.IntersectionGeometry>();
                document.IntersectionTrafficControl = referenceData.GetNotApplicable<CrashReports.ReferenceData.IntersectionTrafficControl>();
            }
        }
    }
}
