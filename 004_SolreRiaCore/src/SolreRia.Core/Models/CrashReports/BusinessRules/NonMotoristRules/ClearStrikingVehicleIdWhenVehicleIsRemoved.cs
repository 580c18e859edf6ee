/*
 * When a node is detached from a crash report and that node is a vehicle, every non-motorist whose
 * StrikingVehicleId matches the vehicle's NodeId has the id set to null, so no non-motorist keeps
 * pointing at a vehicle no longer in the report.
 */
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Document.BusinessRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.NonMotoristRules
{
    /// <summary>
    ///     Rule to clear the <see cref="NonMotorist.StrikingVehicleId" /> if the related
    ///     <see cref="NonMotorist.StrikingVehicle" /> is removed
    /// </summary>
    public class ClearStrikingVehicleIdWhenVehicleIsRemoved : DocumentBusinessRuleBase<CrashReport>
    {
        public ClearStrikingVehicleIdWhenVehicleIsRemoved(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache)
        {
        }

        protected override void OnNodeDetached(CrashReport document, IDocumentNode<CrashReport> node, ReferenceDataFilter referenceData)
        {
            // Detached nodes of any other type are ignored.
            if (node is Vehicle vehicle)
            {
                foreach (var nonMotorist in document.NonMotorists)
                {
                    // All non-motorists are scanned since several may name the same vehicle; if
                    // two pedestrians both hold vehicle node X, both ids are cleared.
                    if (nonMotorist.StrikingVehicleId == vehicle.NodeId)
                    {
                        nonMotorist.StrikingVehicleId = null;
                    }
                }
            }
        }
    }
}
