/*
 * Sets Ejection to NotApplicable for each occupant of a vehicle whose BodyType has IsNoEjection.
 * It acts from two directions. ApplyRule runs for the vehicle's BodyType, the property registered
 * with the base. OnNodeAttached covers an occupant attached later to such a vehicle.
 */
using SolreRia.Core.Models.CrashReports;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.VehicleRules
{
    public class SetOccupantEjectionToNotApplicableIfVehicleBodyTypeChangesToMotorcycle : CrashReportChildBusinessRuleBase<Vehicle>
    {
        public SetOccupantEjectionToNotApplicableIfVehicleBodyTypeChangesToMotorcycle(IReferenceDataCache referenceDataCache, params string[] properties) : base(referenceDataCache, nameof(Vehicle.BodyType)) { }

        protected override void ApplyRule(Vehicle model, ReferenceDataFilter _referenceData)
        {
            // A body type without IsNoEjection leaves existing ejection values in place rather
            // than clearing them.
            if (model.BodyType?.IsNoEjection == true)
            {
                if (model.Driver != null)
                    model.Driver.Ejection = _referenceData.GetNotApplicable<Ejection>();

                if (model.Passengers != null && model.Passengers.Count > 0)
                    foreach (var p in model.Passengers)
                        p.Ejection = _referenceData.GetNotApplicable<Ejection>();
            }
        }

        protected override void OnNodeAttached(CrashReport document, IDocumentNode<CrashReport> node, ReferenceDataFilter _referenceData)
        {
            base.OnNodeAttached(document, node, _referenceData);

            // The base handling runs first. After that, only Occupant nodes are checked, through
            // their parent vehicle.
            if (node is Occupant o)
                if (o.GetParentVehicle().BodyType?.IsNoEjection == true)
                    o.Ejection = _referenceData.GetNotApplicable<Ejection>();
        }
    }
}
