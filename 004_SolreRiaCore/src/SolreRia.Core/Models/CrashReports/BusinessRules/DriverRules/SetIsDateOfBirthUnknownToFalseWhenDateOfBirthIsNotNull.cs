using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

/// <summary>
/// Sets the Driver's <see cref="Driver.IsDateOfBirthUnknown"/> field to False when <see cref="Driver.DateOfBirth"/> is not null. The Driver's date of birth must not be known as unknown if a value is entered for it.
/// </summary>
public class SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNull : SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNullBase<Driver>
{
	/// <summary>
	/// The logic lives in SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNullBase, and this
	/// class only fixes the model type to Driver.
	/// </summary>
	public SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNull(IReferenceDataCache referenceDataCache) : base(referenceDataCache) { }
}
