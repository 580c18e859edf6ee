/*
 * Reuses the generic reference-data-in-effect rule for CrashReport without adding logic.
 */
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules {
    public class ReferenceDataMustBeInEffect : ReferenceDataMustBeInEffectValidationRuleBase<CrashReport> { }
}
