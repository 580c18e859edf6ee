using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers;

/// <summary>
/// The middle name must be null if unknown.
/// </summary>
public class MiddleNameMustBeNullIfUnknown : MiddleNameMustBeNullIfUnknownBase<TrainPassenger>
{
    /// <summary>
    /// The constructor.
    /// </summary>
    /// <param name="metadataProvider"> An <see cref="IMetadataProvider{T}" />. </param>
    public MiddleNameMustBeNullIfUnknown(IMetadataProvider<TrainPassenger> metadataProvider) : base(
        metadataProvider)
    {
    }
}
