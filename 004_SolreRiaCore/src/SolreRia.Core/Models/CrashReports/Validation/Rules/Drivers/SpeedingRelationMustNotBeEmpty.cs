/*
 * Reports an Invalid record when a driver has no speeding relation value. Only null fails; any
 * selected value passes, including one stating the driver was not speeding.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

	public class SpeedingRelationMustNotBeEmpty
        : ValidationRuleBase<Driver>
    {
        public SpeedingRelationMustNotBeEmpty(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // A value that says no speeding is still non-null, so only a missing answer triggers
            // the message.
            if (target.SpeedingRelation == null)
            {
                report.AddRecord(ValidationStatus.Invalid)
                    .ForRule(this)
                    .AddTarget(target, nameof(Driver.SpeedingRelation))
                    .Append($"You must indicate whether or not {MetadataProvider.GetHumanReadableDescription(target)} was speeding.");
            }
        }
    }
}
