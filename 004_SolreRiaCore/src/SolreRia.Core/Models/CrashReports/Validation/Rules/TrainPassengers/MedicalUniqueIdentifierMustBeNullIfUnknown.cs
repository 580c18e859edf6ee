using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers;

/// <summary>
/// The medical unique identifier must be null if unknown.
/// </summary>
public class MedicalUniqueIdentifierMustBeNullIfUnknown : MedicalUniqueIdentifierMustBeNullIfUnknownBase<TrainPassenger>
{
    /// <summary>
    /// The constructor.
    /// </summary>
    /// <param name="metadataProvider"> An <see cref="IMetadataProvider{T}" />. </param>
    public MedicalUniqueIdentifierMustBeNullIfUnknown(IMetadataProvider<TrainPassenger> metadataProvider) : base(
        metadataProvider)
    {
    }
}
