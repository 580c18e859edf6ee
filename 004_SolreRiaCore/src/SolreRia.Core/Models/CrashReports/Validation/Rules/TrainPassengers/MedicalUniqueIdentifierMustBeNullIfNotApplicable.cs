using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers;

/// <summary>
/// The medical unique identifier must be null if not applicable.
/// </summary>
public class MedicalUniqueIdentifierMustBeNullIfNotApplicable : MedicalUniqueIdentifierMustBeNullIfNotApplicableBase<
    TrainPassenger>
{
    /// <summary>
    /// The constructor.
    /// </summary>
    /// <param name="metadataProvider"> An <see cref="IMetadataProvider{T}" />. </param>
    public MedicalUniqueIdentifierMustBeNullIfNotApplicable(IMetadataProvider<TrainPassenger> metadataProvider) : base(
        metadataProvider)
    {
    }
}
