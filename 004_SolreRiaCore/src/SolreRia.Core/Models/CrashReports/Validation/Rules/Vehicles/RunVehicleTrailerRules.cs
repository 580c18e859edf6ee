/*
 * Lets the trailer rules run as part of vehicle validation. The injected trailer rules go to the
 * base class, and GetChildrenFromParent supplies the vehicle's Trailers collection as the children
 * those rules check.
 */
using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleTrailers;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class RunVehicleTrailerRules : ChildCompositeValidationRuleBase<Vehicle, VehicleTrailer>
    {
        public RunVehicleTrailerRules(IEnumerable<IValidationRule<VehicleTrailer>> childRules) : base(childRules)
        {
        }

        protected override IEnumerable<VehicleTrailer> GetChildrenFromParent(Vehicle parent)
        {
            return parent.Trailers;
        }
    }
}
