using SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.DriverRules;

/// <summary>
/// Sets the Driver's <see cref="Driver.IsAgeUnknown"/> field to False when <see cref="Driver.Age"/> is not null. The Driver's age must not be known as unknown if a value is entered for it.
/// </summary>
public class SetIsAgeUnknownToFalseWhenAgeIsNotNull : SetIsAgeUnknownToFalseWhenAgeIsNotNullBase<Driver>
{
	/// <summary>
	/// The logic lives in SetIsAgeUnknownToFalseWhenAgeIsNotNullBase, and this class only fixes the
	/// model type to Driver.
	/// </summary>
	public SetIsAgeUnknownToFalseWhenAgeIsNotNull(IReferenceDataCache referenceDataCache) : base(referenceDataCache) { }
}
