/*
 * Generic rule that clears IsAgeUnknown as soon as a Person's Age has a value. The base class is
 * given the Age property name. It undoes the flag that ClearAgeIfUnknownBase relies on, so
 * entering an age wins over an earlier unknown mark.
 */
namespace SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules
{
    public abstract class SetIsAgeUnknownToFalseWhenAgeIsNotNullBase<T> : CrashReportChildBusinessRuleBase<T> where T : Person
    {
        protected SetIsAgeUnknownToFalseWhenAgeIsNotNullBase(ECrash.Core.Models.ReferenceData.IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "Age" })
        {
        }
        protected override void ApplyRule(T model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            if (model.Age != null)
            {
                if (model.IsAgeUnknown)
                {
                    // The flag is assigned only when it is actually true, which avoids a redundant
                    // write.
                    model.IsAgeUnknown = false;
                }
            }
        }
    }
}
