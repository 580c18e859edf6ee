using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.ConductorRules;

/// <summary>
/// Sets the Conductor's <see cref="Conductor.IsAgeUnknown"/> field to False when <see cref="Conductor.Age"/> is not null. The Conductor's age must not be known as unknown if a value is entered for it.
/// </summary>
public class SetIsAgeUnknownToFalseWhenAgeIsNotNull : SetIsAgeUnknownToFalseWhenAgeIsNotNullBase<Conductor>
{
	/// <summary>
	/// The logic lives in SetIsAgeUnknownToFalseWhenAgeIsNotNullBase, and this class only fixes the
	/// model type to Conductor.
	/// </summary>
	public SetIsAgeUnknownToFalseWhenAgeIsNotNull(IReferenceDataCache referenceDataCache) : base(referenceDataCache) { }
}
