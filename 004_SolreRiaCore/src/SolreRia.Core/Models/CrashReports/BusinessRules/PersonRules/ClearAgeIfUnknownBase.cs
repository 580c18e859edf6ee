/*
 * Generic rule for any Person type that forces Age to null while IsAgeUnknown is true. It works as
 * the counterpart of SetIsAgeUnknownToFalseWhenAgeIsNotNullBase, which clears the flag once an age
 * is entered, so Age and the flag are not both set.
 */
using ECrash.Core.Models;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules
{
    public abstract class ClearAgeIfUnknownBase<T> : CrashReportChildBusinessRuleBase<T> where T : Person
    {
        protected ClearAgeIfUnknownBase(IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "IsAgeUnknown" })
        {
        }
        protected override void ApplyRule(T model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            if (model.IsAgeUnknown)
            {
                // if IS AGE UNKNOWN is Checked - enforce AGE = null
                if (model.Age != null)
                {
                    // Age is written only when it holds a value, so an age that is already empty
                    // is not assigned again.
                    model.Age = null;
                }
            }
        }
    }
}
