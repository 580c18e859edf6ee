/*
 * Applies the shared People rule for a medical unique identifier that does not apply to Passenger.
 * It adds no logic of its own.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class MedicalUniqueIdentifierMustBeNullIfNotApplicable : People.MedicalUniqueIdentifierMustBeNullIfNotApplicableBase<Passenger>
    {
        public MedicalUniqueIdentifierMustBeNullIfNotApplicable(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
