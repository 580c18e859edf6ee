/*
 * Generic rule for any Person type that forces DateOfBirth to null while IsDateOfBirthUnknown is
 * true. It pairs with SetIsDateOfBirthUnknownToFalseWhenDateOfBirthIsNotNullBase, which clears the
 * flag when a date is entered, so the date and the flag are not both set.
 */
using ECrash.Core.Models;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules
{
    public abstract class ClearDateOfBirthIfUnknownBase<T> : CrashReportChildBusinessRuleBase<T> where T : Person
    {
        protected ClearDateOfBirthIfUnknownBase(IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "IsDateOfBirthUnknown" })
        {
        }
        protected override void ApplyRule(T model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            if (model.IsDateOfBirthUnknown)
            {
                // if IS DATE OF BIRTH UNKNOWN is Checked - enforce DATE OF BIRTH = null
                if (model.DateOfBirth != null)
                {
                    // The date is written only when it holds a value, so a date that is already
                    // empty is left unassigned.
                    model.DateOfBirth = null;
                }
            }
        }
    }
}
