using ECrash.Core.Models;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.PersonRules
{
    // DALVOVO calculates age relative to crash date - compute both;
    // (vic06_04_01)
    public class SetAgeFromDateOfBirthAndCrashDate : CrashReportChildBusinessRuleBase<Person>
    {
        /// <summary>
        /// The rule reruns whenever DateOfBirth or IsDateOfBirthUnknown changes on a person.
        /// </summary>
        public SetAgeFromDateOfBirthAndCrashDate(IReferenceDataCache referenceDataCache) : base(referenceDataCache, new string[] { "DateOfBirth", "IsDateOfBirthUnknown" })
        {
        }
        protected override void OnPropertyChangeCore(CrashReport document, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData, DocumentPropertyChangedEventArgs change)
        {
            // The base handling runs first. The crash-date case below is handled in addition to
            // it.
            base.OnPropertyChangeCore(document, referenceData, change);
            // when the crash date changes, update all of persons in the report
            if (ReferenceEquals(change.Source, document) && change.IsExplicitlyFor("CrashDate"))
            {
                foreach (Person person in document.EnumeratePersons())
                {
                    ApplyRule(person, referenceData);
                }
            }
        }
        protected override void ApplyRule(Person model, ECrash.Core.Models.ReferenceData.ReferenceDataFilter referenceData)
        {
            DateTime? crashDate = model.Root.CrashDate;
            DateTime? dob = model.DateOfBirth;
            if (crashDate != null && dob != null)
            {
                // compute age as of crash date
                model.Age = model.ComputeAgeAsOf(crashDate);
            }
            else if (!model.IsDateOfBirthUnknown)
            {
                // clear age if missing crash date or date of birth
                model.Age = null;
            }
        }
    }
}
