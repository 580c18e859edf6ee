using ECrash.Core.Models.Metadata;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers;

    /// <summary>
    /// The phone number must not be empty when applicable.
    /// </summary>
    public class PhoneNumberMustNotBeEmptyIfApplicable : PhoneNumberMustNotBeEmptyIfApplicableBase<TrainPassenger>
    {
	    /// <summary>
	    /// The constructor.
	    /// </summary>
	    /// <param name="metadataProvider"> An <see cref="IMetadataProvider{T}" />. </param>
	    public PhoneNumberMustNotBeEmptyIfApplicable(IMetadataProvider<TrainPassenger> metadataProvider) : base(
		    metadataProvider)
	    {
	    }
    }
