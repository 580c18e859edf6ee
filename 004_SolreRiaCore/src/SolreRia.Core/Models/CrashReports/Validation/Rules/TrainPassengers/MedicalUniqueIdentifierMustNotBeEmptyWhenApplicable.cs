using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers;

/// <summary>
/// The medical unique identifier must not be empty when applicable.
/// </summary>
public class
    MedicalUniqueIdentifierMustNotBeEmptyWhenApplicable : MedicalUniqueIdentifierMustNotBeEmptyWhenApplicableBase<
        TrainPassenger>
{
    /// <summary>
    /// The constructor.
    /// </summary>
    /// <param name="metadataProvider"> An <see cref="IMetadataProvider{T}" />. </param>
    public MedicalUniqueIdentifierMustNotBeEmptyWhenApplicable(
        IMetadataProvider<TrainPassenger> metadataProvider) : base(
        metadataProvider)
    {
    }
}
