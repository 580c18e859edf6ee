/*
 * Checks the crash severity against the worst injury status recorded for any person in the report.
 * Severity and injury status are compared by their numeric codes, with a lower code treated as
 * more severe. A fatal injury requires a fatal severity. If every person has an injury status, the
 * severity must match the worst one exactly. If any status is missing, the severity may be equal
 * to or more severe than the worst known injury, but not less severe.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;
using System.Linq;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class CrashSeverityMustMatchTheMostSevereInjuryStatus : ValidationRuleBase<CrashReport>
    {
        public CrashSeverityMustMatchTheMostSevereInjuryStatus(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            var persons = target.EnumeratePersons().ToList();

            // With no persons there is no injury to compare against, so nothing is reported.
            if (persons.Count == 0)
            {
                return;
            }

            // This becomes false as soon as any person lacks an injury status. Once that happens,
            // an unknown injury could be worse than the worst known one, so an exact match can no
            // longer be required.
            bool countComparable = true;
            Person? mostInjuredPerson = null;

            // This finds the person with the highest negated code, which is the lowest numeric
            // code. For example, codes "3" and "1" give -3 and -1, so the person with code 1 is
            // chosen.
            foreach (Person person in persons)
            {
                if (person.InjuryStatus == null)
                {
                    countComparable = false;
                }
                else if (mostInjuredPerson == null || GetIntValue(person.InjuryStatus) > GetIntValue(mostInjuredPerson.InjuryStatus))
                {
                    mostInjuredPerson = person;
                }
            }

            // Reaching this point means every person's InjuryStatus is null, so there is nothing
            // to compare.
            if (mostInjuredPerson == null)
            {
                return;
            }

            // The fatal check runs before the unknown-severity exit. Because of this ordering, an
            // Unknown or null severity is still reported when someone died.
            if (mostInjuredPerson.InjuryStatus.IsFatal)
            {
                if (target.CrashSeverity == null || !target.CrashSeverity.IsFatal)
                {
                    report.AddRecord(ValidationStatus.Critical)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.CrashSeverity))
                        .Append($"The crash severity must be equal to the most severe injury suffered by any person involved in the crash (currently \"{mostInjuredPerson.InjuryStatus.Name}\")");
                    // Returning here stops the later comparisons from adding a second record for
                    // the same problem.
                    return;
                }
            }

            // An Unknown or null severity is accepted for non-fatal injuries. When the worst
            // injury is fatal and the severity is also fatal, the code falls through to the
            // comparisons below.
            if (target.CrashSeverity == null || target.CrashSeverity.IsUnknown)
            {
                return;
            }

            // Example with injury codes "2" and "4" and every status present: a severity of "3"
            // gives -3 against -2, which is unequal, so it is reported. A severity of "2" matches
            // and passes.
            if (countComparable)
            {
                if (GetIntValue(target.CrashSeverity) != GetIntValue(mostInjuredPerson.InjuryStatus))
                {
                    report.AddRecord(ValidationStatus.Critical)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.CrashSeverity))
                        .Append($"The crash severity must be equal to the most severe injury suffered by any person involved in the crash (currently \"{mostInjuredPerson.InjuryStatus.Name}\")");
                }
            }
            else
            {
                // Example with codes "2" and "4" and one person missing a status: a severity of
                // "1" gives -1, which is not less than -2, so it passes. A severity of "3" gives
                // -3 < -2, so it is reported as less severe than the worst known injury.
                if (GetIntValue(target.CrashSeverity) < GetIntValue(mostInjuredPerson.InjuryStatus))
                {
                    report.AddRecord(ValidationStatus.Critical)
                        .ForRule(this)
                        .AddTarget(target, nameof(target.CrashSeverity))
                        .Append($"The crash severity must be equal to the most severe injury suffered by any person involved in the crash (currently \"{mostInjuredPerson.InjuryStatus.Name}\")");
                }
            }
        }

        /// <summary>
        /// Negating the parsed code makes "more severe" mean "larger number" for the comparisons
        /// above. Code must be an integer string, or int.Parse throws.
        /// </summary>
        private int GetIntValue(ReferenceData.CrashSeverity data)
        {
            return -int.Parse(data.Code);
        }

        /// <summary>
        /// This uses the same negated scale as the severity overload, so the two kinds of reference
        /// data can be compared directly.
        /// </summary>
        private int GetIntValue(ReferenceData.InjuryStatus data)
        {
            return -int.Parse(data.Code);
        }
    }
}
