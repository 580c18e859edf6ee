using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// Sets the Conductor's <see cref="Conductor.IsDateOfBirthUnknown"/> field to False when <see cref="Conductor.DateOfBirth"/> is not null. The Conductor's date of birth must not be known as unknown if a value is entered for it.
/// </summary>
public class SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNull : SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNullBase<Conductor>
{
	/// <summary>
	/// The logic lives in SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNullBase, and this
	/// class only fixes the model type to Conductor.
	/// </summary>
	public SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNull(IReferenceDataCache referenceDataCache) : base(referenceDataCache) { }
}
