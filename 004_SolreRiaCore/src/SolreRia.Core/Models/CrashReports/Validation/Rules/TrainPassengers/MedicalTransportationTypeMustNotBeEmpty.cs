using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers;

/// <summary>
/// The medical transportation type must not be empty.
/// </summary>
public class MedicalTransportationTypeMustNotBeEmpty : MedicalTransportationTypeMustNotBeEmptyBase<TrainPassenger>
{
    ///<summary>
    ///The constructor.
    ///</summary>
    ///<param name="metadataProvider"> An <see cref="IMetadataProvider{T}"/>. </param>
    public MedicalTransportationTypeMustNotBeEmpty(IMetadataProvider<TrainPassenger> metadataProvider)
        : base(metadataProvider)
    {
    }
}
