using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers;

/// <summary>
/// The sex must not be empty when applicable.
/// </summary>
public class SexMustNotBeEmptyIfApplicable : SexMustNotBeEmptyBase<TrainPassenger>
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    public SexMustNotBeEmptyIfApplicable(IMetadataProvider<TrainPassenger> metadataProvider)
        : base(metadataProvider)
    {
    }
}
