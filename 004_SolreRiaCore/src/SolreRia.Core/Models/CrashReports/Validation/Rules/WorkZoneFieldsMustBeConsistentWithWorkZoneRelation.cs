/*
 * Keeps five work zone fields (location, type, circumstance, worker presence and law enforcement
 * presence) consistent with the Work Zone Relation answer. When the relation is No, each must be
 * Not Applicable; when it is Unknown, each must be Unknown. Any field that does not match,
 * including a null one, gets its own Error record through AddToReport. A relation of Yes, or no
 * relation at all, leaves the fields unchecked.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class WorkZoneFieldsMustBeConsistentWithWorkZoneRelation : ValidationRuleBase<CrashReport>
    {
        public WorkZoneFieldsMustBeConsistentWithWorkZoneRelation(IMetadataProvider<CrashReport> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // Returning here is what lets AddToReport read WorkZoneRelation without a null check;
            // a relation that is neither Yes, No nor Unknown falls through both branches and
            // records nothing.
            if (target.WorkZoneRelation == null || target.WorkZoneRelation.IsYes)
            {
                return;
            }

            if (target.WorkZoneRelation.IsNo)
            {
                // The ?. with != true counts a null field as a mismatch: with a relation of No and
                // WorkZoneType unset, the message is "Work Zone Type must be set to "Not
                // Applicable" if Work Zone Relation is "No"."
                if (target.WorkZoneLocation?.IsNotApplicable != true)
                {
                    AddToReport(target, report, nameof(CrashReport.WorkZoneLocation), "Work Zone Location");
                }

                if (target.WorkZoneType?.IsNotApplicable != true)
                {
                    AddToReport(target, report, nameof(CrashReport.WorkZoneType), "Work Zone Type");
                }

                if (target.WorkZoneCircumstance?.IsNotApplicable != true)
                {
                    AddToReport(target, report, nameof(CrashReport.WorkZoneCircumstance), "Work Zone Circumstances");
                }

                if (target.WorkerPresence?.IsNotApplicable != true)
                {
                    AddToReport(target, report, nameof(CrashReport.WorkerPresence), "Worker Presence");
                }

                if (target.LawEnforcementPresence?.IsNotApplicable != true)
                {
                    AddToReport(target, report, nameof(CrashReport.LawEnforcementPresence), "Law Enforcement Presence");
                }
            }
            else if (target.WorkZoneRelation.IsUnknown)
            {
                // These are the same five checks made against Unknown; up to five records can
                // result, one for each mismatched field.
                if (target.WorkZoneLocation?.IsUnknown != true)
                {
                    AddToReport(target, report, nameof(CrashReport.WorkZoneLocation), "Work Zone Location");
                }

                if (target.WorkZoneType?.IsUnknown != true)
                {
                    AddToReport(target, report, nameof(CrashReport.WorkZoneType), "Work Zone Type");
                }

                if (target.WorkZoneCircumstance?.IsUnknown != true)
                {
                    AddToReport(target, report, nameof(CrashReport.WorkZoneCircumstance), "Work Zone Circumstances");
                }

                if (target.WorkerPresence?.IsUnknown != true)
                {
                    AddToReport(target, report, nameof(CrashReport.WorkerPresence), "Worker Presence");
                }

                if (target.LawEnforcementPresence?.IsUnknown != true)
                {
                    AddToReport(target, report, nameof(CrashReport.LawEnforcementPresence), "Law Enforcement Presence");
                }
            }
        }

        /// <summary>
        /// Builds one Error record for a single field and takes its wording from the relation
        /// itself, so it must be called only from the No or Unknown branch with a non-null
        /// relation.
        /// </summary>
        private void AddToReport(CrashReport target, ValidationReport report, string property, string friendlyName)
        {
            bool isUnknown = target.WorkZoneRelation.IsUnknown;

            report.AddRecord(ValidationStatus.Error)
                .ForRule(this)
                .AddTarget(target, property)
                .Append($"{friendlyName} must be set to \"{(isUnknown ? "Unknown" : "Not Applicable")}\" if Work Zone Relation is \"{(isUnknown ? "Unknown" : "No")}\".");
        }
    }
}
