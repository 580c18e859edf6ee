/*
 * Raises a Severe error when the distance unit holds a number that is not a member of the
 * DistanceUnit enum, such as a value cast from an unchecked integer. A null unit is not checked
 * here.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class DistanceFromIntersectionUnitMustBeDefinedValue : ValidationRuleBase<CrashReport>
    {
        public DistanceFromIntersectionUnitMustBeDefinedValue(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {

        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            if (target.DistanceFromIntersectionUnit == null)
            {
                return;
            }

            // The generic Enum.IsDefined checks the value against the declared members. An
            // out-of-range value such as 99 is printed as its number in the message.
            if (!Enum.IsDefined(target.DistanceFromIntersectionUnit.Value))
            {
                var record =report.AddRecord(ValidationStatus.Severe)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DistanceFromIntersectionUnit));
                record.Append($"{nameof(target.DistanceFromIntersectionUnit)}: {nameof(DistanceUnit)} enum does not recognize the value {target.DistanceFromIntersectionUnit.Value}.");
            }
        }
    }
}
