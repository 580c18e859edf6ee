/*
 * Keeps five work-zone detail fields on a crash report in step with its WorkZoneRelation answer,
 * taking replacement values from the reference data filter. A No answer fills every detail with
 * its not-applicable entry, and an Unknown answer fills them with unknown entries. A Yes or
 * missing answer removes those placeholder entries so that real choices must be made. The generic
 * ClearNotApplicableOrUnknown helper does the removal through a getter and setter pair, so one
 * method serves five differently typed properties.
 */
using System;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class SetWorkZoneFieldsBasedOnWorkZoneRelation : CrashReportBusinessRuleBase
    {
        /// <summary>
        /// Hands the base the name of WorkZoneRelation, the single property this rule is tied to.
        /// </summary>
        public SetWorkZoneFieldsBasedOnWorkZoneRelation(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(CrashReport.WorkZoneRelation))
        {
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            // A null relation is handled like Yes. For example, switching from No to Yes removes
            // the five not-applicable placeholders the No branch had set, while any real choices
            // stay. A relation that is none of Yes, No or Unknown falls through every branch and
            // changes nothing.
            if (document.WorkZoneRelation == null || document.WorkZoneRelation.IsYes)
            {
                ClearNotApplicableOrUnknown(() => document.WorkZoneLocation, v => document.WorkZoneLocation = v);
                ClearNotApplicableOrUnknown(() => document.WorkZoneType, v => document.WorkZoneType = v);
                ClearNotApplicableOrUnknown(() => document.WorkZoneCircumstance, v => document.WorkZoneCircumstance = v);
                ClearNotApplicableOrUnknown(() => document.WorkerPresence, v => document.WorkerPresence = v);
                ClearNotApplicableOrUnknown(() => document.LawEnforcementPresence, v => document.LawEnforcementPresence = v);
            }
            else if (document.WorkZoneRelation.IsNo)
            {
                // Each field takes the first reference entry flagged IsNotApplicable, the same
                // kind of placeholder the Yes branch later strips.
                document.WorkZoneLocation = referenceData.GetFirstOrDefault<WorkZoneLocation>(v => v.IsNotApplicable);
                document.WorkZoneType = referenceData.GetFirstOrDefault<WorkZoneType>(v => v.IsNotApplicable);
                document.WorkZoneCircumstance = referenceData.GetFirstOrDefault<WorkZoneCircumstance>(v => v.IsNotApplicable);
                document.WorkerPresence = referenceData.GetFirstOrDefault<WorkerPresence>(v => v.IsNotApplicable);
                document.LawEnforcementPresence = referenceData.GetFirstOrDefault<LawEnforcementPresence>(v => v.IsNotApplicable);
            }
            else if (document.WorkZoneRelation.IsUnknown)
            {
                document.WorkZoneLocation = referenceData.GetFirstOrDefault<WorkZoneLocation>(v => v.IsUnknown);
                document.WorkZoneType = referenceData.GetFirstOrDefault<WorkZoneType>(v => v.IsUnknown);
                document.WorkZoneCircumstance = referenceData.GetFirstOrDefault<WorkZoneCircumstance>(v => v.IsUnknown);
                document.WorkerPresence = referenceData.GetFirstOrDefault<WorkerPresence>(v => v.IsUnknown);
                document.LawEnforcementPresence = referenceData.GetFirstOrDefault<LawEnforcementPresence>(v => v.IsUnknown);
            }
        }


        private void ClearNotApplicableOrUnknown<T>(Func<T> getter, Action<T> setter)
            where T:ReferenceDataBase
        {
            var current = getter();

            // A null field, or one holding a real choice, is left alone; the setter runs only when
            // a placeholder has to go.
            if (current != null && (current.IsNotApplicable || current.IsUnknown))
            {
                setter(null);
            }
        }
    }
}
