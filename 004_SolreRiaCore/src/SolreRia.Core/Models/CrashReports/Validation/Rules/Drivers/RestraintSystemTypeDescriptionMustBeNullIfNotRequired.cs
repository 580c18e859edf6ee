/*
 * Reports an Errored record when a driver has a restraint system type description that the
 * selected type does not call for. It pairs with the rule requiring text when RequiresDescription
 * is set.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class RestraintSystemTypeDescriptionMustBeNullIfNotRequired
        : ValidationRuleBase<Driver>
    {
        public RestraintSystemTypeDescriptionMustBeNullIfNotRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing type is handled like a type without the flag.
            if (target.RestraintSystemType == null || !target.RestraintSystemType.RequiresDescription)
            {
                // Only null passes. "" and "   " are non-null and are reported.
                if (target.RestraintSystemTypeDescription != null)
                {
                    report.AddRecord(ValidationStatus.Errored)
                        .ForRule(this)
                        .AddTarget(target, nameof(Driver.RestraintSystemTypeDescription))
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Driver.RestraintSystemTypeDescription)} must be null if {nameof(Driver.RestraintSystemType)} does not have the RequiresDescription tag.");
                }
            }
        }
    }
}
