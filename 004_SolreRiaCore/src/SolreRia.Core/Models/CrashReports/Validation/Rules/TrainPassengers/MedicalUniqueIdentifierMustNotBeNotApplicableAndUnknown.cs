using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers;

/// <summary>
/// The medical unique identifier must not be not applicable and unknown.
/// </summary>
public class MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknown :
    MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknownBase<TrainPassenger>
{
    /// <summary>
    /// The constructor.
    /// </summary>
    /// <param name="metadataProvider"> An <see cref="IMetadataProvider{T}" />. </param>
    public MedicalUniqueIdentifierMustNotBeNotApplicableAndUnknown(
        IMetadataProvider<TrainPassenger> metadataProvider) : base(
        metadataProvider)
    {
    }
}
