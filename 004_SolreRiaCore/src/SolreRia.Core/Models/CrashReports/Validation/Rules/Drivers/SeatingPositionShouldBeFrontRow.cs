/*
 * Adds a Warning when a driver's recorded seating position is not in the front row. A warning is a
 * softer level than the Invalid and Errored records used elsewhere. A null seating position
 * produces no record here.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections.Generic;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;
    using Humanizer;

    public class SeatingPositionShouldBeFrontRow
        : ValidationRuleBase<Driver>
    {
        public SeatingPositionShouldBeFrontRow(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // The null test comes first, so IsFrontRow is read only when a position exists.
            if (target.SeatingPosition != null && !target.SeatingPosition.IsFrontRow)
            {
                // Humanizer's sentence-case transform capitalises the start of the description,
                // because the description opens the sentence.
                report.AddRecord(ValidationStatus.Warning)
                    .ForRule(this)
                    .AddTarget(target, nameof(Driver.SeatingPosition))
                    .Append(
                        $"{MetadataProvider.GetHumanReadableDescription(target).Transform(To.SentenceCase)}'s seating position should be in the front row of the vehicle.");
            }
        }
    }
}
