using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers;

/// <summary>
/// The race must not be empty when applicable.
/// </summary>
public class RaceMustNotBeEmptyIfApplicable : RaceMustNotBeEmptyBase<TrainPassenger>
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    public RaceMustNotBeEmptyIfApplicable(IMetadataProvider<TrainPassenger> metadataProvider)
        : base(metadataProvider)
    {
    }
}
