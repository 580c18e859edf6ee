/*
 * Reports an Invalid record when the driver's restraint system type requires a description and
 * none usable was entered. Two cases end the check early without a record: no type selected, or a
 * type without RequiresDescription.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class RestraintSystemTypeDescriptionMustNotBeEmptyIfRequired
        : ValidationRuleBase<Driver>
    {
        public RestraintSystemTypeDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.RestraintSystemType == null)
            {
                return; // the upstream validation rule ensures that this will be filled out
            }

            // Such types take no description. The null rule reports any text supplied.
            if (!target.RestraintSystemType.RequiresDescription)
            {
                return;
            }

            // null, "" and whitespace-only strings all fail this test and add the single Invalid
            // record.
            if (string.IsNullOrWhiteSpace(target.RestraintSystemTypeDescription))
            {
                report.AddRecord(ValidationStatus.Invalid)
                    .ForRule(this)
                    .AddTarget(target, nameof(Driver.RestraintSystemTypeDescription))
                    .Append($"You must describe the type of restraint system used by {MetadataProvider.GetHumanReadableDescription(target)}.");
            }
        }
    }
}
