using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// If <see cref="Conductor.IsDateOfBirthUnknown"/> is set to true, clears the Conductor's <see cref="Conductor.DateOfBirth"/>.
/// </summary>
public class ClearDateOfBirthIfUnknown : ClearDateOfBirthIfUnknownBase<Conductor>
{
	/// <summary>
	/// The behaviour lives in ClearDateOfBirthIfUnknownBase, and this class only fixes the model
	/// type to Conductor.
	/// </summary>
	public ClearDateOfBirthIfUnknown(IReferenceDataCache referenceDataCache) : base(referenceDataCache) { }
}
