/*
 * Recomputes FMCSA reportability bit flags, first for each vehicle and then for the whole crash
 * report. The rule runs on initialisation, when a Vehicle or Person node is attached, and when
 * crash severity or one of the listed vehicle or person fields changes. Vehicle flags are computed
 * before the crash flags because the crash-level pass reads each vehicle's FmcsaReportability.
 * Each pass starts again from NotReportable, so reasons from an earlier run never linger.
 */
using System.Text.RegularExpressions;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules
{
    public class DetermineFmcsaReportability : CrashReportBusinessRuleBase
    {
        public DetermineFmcsaReportability(IReferenceDataCache referenceDataCache) : base(referenceDataCache, nameof(CrashReport.CrashSeverity))
        {
        }

        /// <summary>
        /// Runs once with no change arguments so both reportability values are set before any edit
        /// happens.
        /// </summary>
        protected override void OnInitializeCore(CrashReport document, ReferenceDataFilter referenceData)
        {
            base.OnInitializeCore(document, referenceData);

            ApplyRule(document, referenceData, null);
        }

        /// <summary>
        /// A newly attached vehicle or person can change the vehicle list or the set of persons, so
        /// the full computation is redone.
        /// </summary>
        protected override void OnNodeAttached(CrashReport document, IDocumentNode<CrashReport> node, ReferenceDataFilter referenceData)
        {
            base.OnNodeAttached(document, node, referenceData);

            if (node is Vehicle || node is Person)
            {
                ApplyRule(document, referenceData, null);
            }
        }

        protected override bool ShouldApplyRule(DocumentPropertyChangedEventArgs change)
        {
            // Returns true if the base accepts the change, which covers CrashSeverity as given to
            // the base constructor. It also returns true when a Vehicle reports one of the six
            // listed fields, or when a Person reports InjuryStatus or MedicalTransportationType.
            if (!base.ShouldApplyRule(change) && 
                !((change.Source is Vehicle) && change.IsForAny(nameof(Vehicle.TowStatus), nameof(Vehicle.BodyType), nameof(Vehicle.HazardousMaterialsPlacardStatus), nameof(Vehicle.Vin), nameof(Vehicle.VehicleConfiguration), nameof(Vehicle.FmcsaReportability))) &&
                !((change.Source is Person) && change.IsForAny(nameof(Person.InjuryStatus), nameof(Person.MedicalTransportationType))))
            {
                return false;
            }

            return true;
        }

        protected override void ApplyRule(CrashReport document, ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            // The order is required: the crash-level pass reads the vehicle flags written by the
            // first call.
            ComputeVehicleFmcsaReportability(document);
            ComputeCrashFmcsaReportability(document);
        }

        private void ComputeVehicleFmcsaReportability(CrashReport document)
        {
            // Reference data is fetched for the document's own ReferenceDataEpoch; the filter
            // passed to ApplyRule is not used here.
            var referenceData = ReferenceDataCache.GetFiltered(document.ReferenceDataEpoch);

            foreach (var vehicle in document.Vehicles)
            {
                ComputeVehicleFmcsaReportability(vehicle, referenceData);
            }
        }

        private void ComputeVehicleFmcsaReportability(Vehicle vehicle, ReferenceDataFilter referenceData)
        {
            // Reasons are OR-ed together, so one vehicle can carry several. For example, a large
            // body type with a hazmat placard of Yes gives ReportableDueToBodyType |
            // ReportableDueToHazardousMaterials.
            var reportability = VehicleFmcsaReportability.NotReportable;

            // A null BodyType, placard status or configuration counts as false through the ??
            // fallback.
            if (vehicle.BodyType?.IsLargeVehicle ?? false)
            {
                reportability |= VehicleFmcsaReportability.ReportableDueToBodyType;
            }

            if (vehicle.HazardousMaterialsPlacardStatus?.IsYes ?? false)
            {
                reportability |= VehicleFmcsaReportability.ReportableDueToHazardousMaterials;
            }

            // A blank or missing VIN skips every VIN pattern rule.
            if (!string.IsNullOrWhiteSpace(vehicle.Vin))
            {
                foreach (var reportabilityRule in referenceData.Get<ReferenceData.VehicleFmcsaReportabilityRule>())
                {
                    // Each reference rule with a non-blank VinRegex that matches the VIN adds its
                    // own Reportability flags. Regex.IsMatch finds a match anywhere in the VIN
                    // unless the pattern anchors itself, and several matching rules all
                    // contribute.
                    if (!string.IsNullOrWhiteSpace(reportabilityRule.VinRegex) && Regex.IsMatch(vehicle.Vin, reportabilityRule.VinRegex))
                    {
                        reportability |= reportabilityRule.Reportability;
                    }
                }
            }

            if (vehicle.VehicleConfiguration?.IsYes ?? false)
            {
                reportability |= VehicleFmcsaReportability.ReportableDueToVehicleConfiguration;
            }


            // The vehicle's previous value is overwritten with the freshly built flags.
            vehicle.FmcsaReportability = reportability;
        }

        /// <summary>
        /// Static because it reads only the document and the vehicle flags computed just before.
        /// </summary>
        private static void ComputeCrashFmcsaReportability(CrashReport document)
        {
            var reportability = CrashFmcsaReportability.NotReportable;

            // Fatal crash severity sets ReportableDueToFatality. A fatally injured person further
            // down sets the same flag.
            if (document.CrashSeverity?.IsFatal ?? false)
            {
                reportability |= CrashFmcsaReportability.ReportableDueToFatality;
            }

            foreach (var vehicle in document.Vehicles)
            {
                // A single vehicle towed because of disabling damage is enough to mark the whole
                // crash as a towaway.
                if (vehicle.TowStatus?.IsDueToDisablingDamage ?? false)
                {
                    reportability |= CrashFmcsaReportability.ReportableDueToTowaway;
                }

                // Any vehicle bit inside ReportableMask adds HasReportableVehicles. Any bit inside
                // ConditiallyReportableMask adds HasConditionalReportableVehicles, and the two
                // checks are independent.
                if ((vehicle.FmcsaReportability & VehicleFmcsaReportability.ReportableMask) != 0)
                {
                    reportability |= CrashFmcsaReportability.HasReportableVehicles;
                }

                if ((vehicle.FmcsaReportability & VehicleFmcsaReportability.ConditiallyReportableMask) != 0)
                {
                    reportability |= CrashFmcsaReportability.HasConditionalReportableVehicles;
                }
            }

            // A fatal injury sets the fatality flag. A non-fatal injury counts only when
            // MedicalTransportationType is Yes; for example, an injured person who was not
            // transported adds nothing.
            foreach (var person in document.EnumeratePersons())
            {
                if (person.InjuryStatus?.IsFatal ?? false)
                {
                    reportability |= CrashFmcsaReportability.ReportableDueToFatality;
                }
                else if (person.InjuryStatus?.IsInjury ?? false)
                {
                    if (person.MedicalTransportationType?.IsYes ?? false)
                    {
                        reportability |= CrashFmcsaReportability.ReportableDueToInjury;
                    }
                }
            }

            // Replaces the document-level value entirely, as is done for each vehicle.
            document.FmcsaReportability = reportability;
        }
    }
}
