/*
 * Derives the report's DrugInvolvement as Yes, Unknown or No from each person's drug use suspicion
 * and drug test results. It runs on initialisation, when a vehicle, person or condition info node
 * is attached, when DrugUseSuspicion changes, and when a DrugTestResultList collection changes.
 * Any Yes decides the result; otherwise a person with no tests, or with an unknown test, makes it
 * Unknown.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetDrugInvolvement : CrashReportBusinessRuleBase
    {
        public SetDrugInvolvement(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }

        protected override void OnInitializeCore(CrashReport document, ReferenceDataFilter referenceData)
        {
            base.OnInitializeCore(document, referenceData);

            using (document.SuspendNotifications())
            {
                ApplyRule(document, referenceData, null);
            }
        }

        /// <summary>
        /// Only DrugUseSuspicion triggers a property-based rerun. Changes to test results arrive as
        /// collection changes instead.
        /// </summary>
        protected override bool ShouldApplyRule(DocumentPropertyChangedEventArgs change)
        {
            if (change.Source is ConditionInfo conditionInfo)
            {
                if (change.IsFor(nameof(conditionInfo.DrugUseSuspicion)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Base handling runs first. Then an addition or removal in any drug test result list
        /// triggers a full recompute.
        /// </summary>
        protected override void OnCollectionChangeCore(CrashReport document, ReferenceDataFilter referenceData, DocumentCollectionChangedEventArgs change)
        {
            base.OnCollectionChangeCore(document, referenceData, change);

            if (change.Source is DrugTestResultList)
            {
                ApplyRule(document, referenceData, null);
            }
        }

        protected override void OnNodeAttached(CrashReport document, IDocumentNode<CrashReport> node, ReferenceDataFilter referenceData)
        {
            base.OnNodeAttached(document, node, referenceData);

            if (node is Vehicle || node is Person || node is ConditionInfo)
            {
                ApplyRule(document, referenceData, null);
            }
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            var unknown = false;
            var drugInvolvement = false;


            // Persons without IHasConditionInfo are left out of the scan.
            foreach (var conditionInfo in document.EnumeratePersons().Where(x => x is IHasConditionInfo).Select(x => ((IHasConditionInfo)x).ConditionInfo))
            {
                // A suspicion of Yes settles Yes and stops the scan over persons.
                if (conditionInfo.DrugUseSuspicion?.IsYes ?? false)
                {
                    drugInvolvement = true;
                    break;
                }

                // A person with no drug tests makes the result at least Unknown. For example, one
                // person without tests plus one who tested negative gives Unknown.
                unknown |= (conditionInfo.DrugTestResults.Count == 0);

                foreach (var drugTest in conditionInfo.DrugTestResults)
                {
                    if (drugTest.IsYes)
                    {
                        drugInvolvement = true;
                        // This break leaves only the inner loop. The outer loop may go on, but
                        // drugInvolvement is already true and decides the result.
                        break;
                    }
                    else
                    {
                        unknown |= drugTest.IsUnknown;
                    }
                }
            }


            // Yes outranks Unknown, and Unknown outranks No. With no qualifying persons the result
            // is No.
            document.DrugInvolvement = drugInvolvement ? referenceData.GetYes<ReferenceData.DrugInvolvement>() : unknown ? referenceData.GetUnknown<ReferenceData.DrugInvolvement>() : referenceData.GetNo<ReferenceData.DrugInvolvement>();
        }
    }
}
