/*
 * Derives the report's AlcoholInvolvement as Yes, Unknown or No from the condition info of each
 * person that has one. It runs on initialisation, when a vehicle, person or condition info node is
 * attached, and when alcohol suspicion, test result or BAC changes. Yes wins as soon as any person
 * qualifies; otherwise any undetermined person makes the result Unknown; otherwise it is No.
 */
using System.Linq;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetAlcoholInvolvement : CrashReportBusinessRuleBase
    {
        /// <summary>
        /// A BAC below 0.02 excuses a person in the loop, whatever their suspicion or test result.
        /// </summary>
        public static readonly decimal BacThreshold = 0.02m;

        public SetAlcoholInvolvement(IReferenceDataCache referenceDataCache) : base(referenceDataCache)
        {
        }

        protected override void OnInitializeCore(CrashReport document, ReferenceDataFilter referenceData)
        {
            base.OnInitializeCore(document, referenceData);

            // The initial value is written inside a SuspendNotifications scope, which is disposed
            // afterwards even if ApplyRule throws.
            using (document.SuspendNotifications())
            {
                ApplyRule(document, referenceData, null);
            }
        }

        /// <summary>
        /// The base check is not consulted and no properties are given to the constructor, so only
        /// these three ConditionInfo fields cause a rerun.
        /// </summary>
        protected override bool ShouldApplyRule(DocumentPropertyChangedEventArgs change)
        {
            if (change.Source is ConditionInfo conditionInfo)
            {
                if (change.IsForAny(nameof(ConditionInfo.AlcoholUseSuspicion), nameof(ConditionInfo.AlcoholTestResult), nameof(ConditionInfo.BloodAlcoholContent)))
                {
                    return true;
                }
            }

            return false;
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
            var alcoholInvolvement = false;

            // Only persons implementing IHasConditionInfo take part; the others cannot affect the
            // result.
            foreach (var conditionInfo in document.EnumeratePersons().Where(x => x is IHasConditionInfo).Select(x => ((IHasConditionInfo)x).ConditionInfo))
            {
                // A person is excused by a No test result that is not pending, or by a BAC below
                // 0.02. A null BAC makes the lifted comparison false, so it excuses no one. For
                // example, a BAC of 0.01 skips the person even when suspicion is Yes.
                if ((conditionInfo.AlcoholTestResult != null && conditionInfo.AlcoholTestResult.IsNo && !conditionInfo.AlcoholTestResult.IsPending) || conditionInfo.BloodAlcoholContent < BacThreshold)
                {
                    continue;
                }

                // A suspicion of Yes settles the whole report as Yes and stops scanning further
                // persons.
                if (conditionInfo.AlcoholUseSuspicion?.IsYes ?? false)
                {
                    alcoholInvolvement = true;
                    break;
                }

                // No test result marks this person as undetermined, but later persons can still
                // raise the result to Yes.
                if (conditionInfo.AlcoholTestResult == null)
                {
                    unknown = true;
                    continue;
                }

                if (conditionInfo.AlcoholTestResult.IsUnknown || conditionInfo.AlcoholTestResult.IsPending)
                {
                    unknown = true;
                    continue;
                }

                // A positive test gives Yes unless the test needs a BAC and none is recorded,
                // which gives Unknown. Any recorded BAC here is already at least 0.02, because
                // lower values were skipped above. A result matching none of these checks leaves
                // this person contributing nothing.
                if (conditionInfo.AlcoholTestResult.IsYes)
                {
                    // BAC NOT Required for this test. So ALCOHOL INVOLVEMENT IS YES.
                    if (!conditionInfo.AlcoholTestResult.IsBloodAlcoholContentRequired)
                    {
                        alcoholInvolvement = true;
                        break; 
                    }
                    // BAC required. It is not available. So ALCOHOL INVOLVEMENT=UNKNOWN
                    else if (conditionInfo.BloodAlcoholContent == null)
                    {
                        unknown = true;
                        continue; 
                    }
                    else
                    {
                        alcoholInvolvement = true;
                        break; 
                    }
                }
            }

            // Yes outranks Unknown, and Unknown outranks No. One Unknown person followed by a Yes
            // person gives Yes. With no qualifying persons the result is No.
            document.AlcoholInvolvement = alcoholInvolvement ? referenceData.GetYes<ReferenceData.AlcoholInvolvement>() : unknown ? referenceData.GetUnknown<ReferenceData.AlcoholInvolvement>() : referenceData.GetNo<ReferenceData.AlcoholInvolvement>();
        }
    }
}
