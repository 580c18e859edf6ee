/*
 * Applies the shared tag-number length check to vehicles. All of its logic sits in
 * TagNumberMustBeWithinMaximumLengthBase, and this class only fixes the target type.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TagNumberMustBeWithinMaximumLength : TagNumberMustBeWithinMaximumLengthBase<Vehicle>
    {
        public TagNumberMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
