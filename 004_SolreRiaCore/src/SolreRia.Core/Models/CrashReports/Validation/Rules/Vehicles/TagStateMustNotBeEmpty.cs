/*
 * Applies the shared non-empty tag-state check to vehicles. Its logic lives in
 * TagStateMustNotBeEmptyBase, and this class only fixes the target type.
 */
using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.VehicleRegistration;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    public class TagStateMustNotBeEmpty : TagStateMustNotBeEmptyBase<Vehicle>
    {
        public TagStateMustNotBeEmpty(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }
    }
}
