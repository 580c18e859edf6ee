using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers;

/// <summary>
/// The name suffix must be null if unknown.
/// </summary>
public class NameSuffixMustBeNullIfUnknown : NameSuffixMustBeNullIfUnknownBase<TrainPassenger>
{
    /// <summary>
    /// The constructor.
    /// </summary>
    /// <param name="metadataProvider"> An <see cref="IMetadataProvider{T}" />. </param>
    public NameSuffixMustBeNullIfUnknown(IMetadataProvider<TrainPassenger> metadataProvider) : base(
        metadataProvider)
    {
    }
}
