/*
 * Generic rule that clears IsDateOfBirthUnknown as soon as a Person's DateOfBirth has a value. It
 * is the counterpart of ClearDateOfBirthIfUnknownBase, so entering a date overrides an earlier
 * unknown mark instead of being wiped.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules
{
    public abstract class SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNullBase<T> : CrashReportChildBusinessRuleBase<T> where T : Person
    {
        protected SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNullBase(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "DateOfBirth" })
        {
        }
        protected override void ApplyRule(T model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            if (model.DateOfBirth != null)
            {
                if (model.IsDateOfBirthUnknown)
                {
                    // The flag is assigned only when it is currently true, so an unchanged flag is
                    // not rewritten.
                    model.IsDateOfBirthUnknown = false;
                }
            }
        }
    }
}
