/*
 * Applies the shared non-empty tag-number check to vehicles. Its logic lives in
 * TagNumberMustNotBeEmptyBase, and this class only fixes the target type.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TagNumberMustNotBeEmpty : TagNumberMustNotBeEmptyBase<Vehicle>
    {
        public TagNumberMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
