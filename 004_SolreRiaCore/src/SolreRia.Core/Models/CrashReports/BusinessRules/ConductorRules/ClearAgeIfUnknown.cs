using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// If <see cref="Conductor.IsAgeUnknown"/> is set to true, clears the Conductor's <see cref="Conductor.Age"/>.
/// </summary>
public class ClearAgeIfUnknown : ClearAgeIfUnknownBase<Conductor>
{
	/// <summary>
	/// The behaviour lives in ClearAgeIfUnknownBase, and this class only fixes the model type to
	/// Conductor.
	/// </summary>
	public ClearAgeIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache) { }
}
