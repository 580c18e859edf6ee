/*
 * Applies the shared People rule against a medical unique identifier marked both not applicable
 * and unknown to Passenger. It adds no logic of its own.
 */
using ECrash.Core.Models.Metadata;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Passengers
{
    public class MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknown : People.MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknownBase<Passenger>
    {
        public MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknown(IMetadataProvider<Passenger> metadataProvider) : base(metadataProvider)
        {
        }
    }
}
