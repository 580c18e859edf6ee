/*
 * Reports a SystemError when the train's after-impact distance unit holds a number that is not a
 * named DistanceUnit member, such as an integer cast into the enum.
 */
using System;
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
    public class DistanceTraveledAfterImpactUnitMustBeDefinedValue : ValidationRuleBase<Train>
    {
        public DistanceTraveledAfterImpactUnitMustBeDefinedValue(IMetadataProvider<Train> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Train target, ValidationReport report, IDictionary<string, object> context)
        {
            // A missing unit is reported by
            // DistanceTraveledAfterImpactUnitMustNotBeEmptyIfApplicable, not here.
            if (!target.DistanceTraveledAfterImpactUnit.HasValue)
            {
                return;
            }

            // The generic Enum.IsDefined accepts only values equal to a declared member.
            if (!Enum.IsDefined(target.DistanceTraveledAfterImpactUnit.Value))
            {
                ValidationRecord record = report.AddRecord(ValidationStatus.SystemError)
                                                .ForRule(this)
                                                .AddTarget(target, nameof(Train.DistanceTraveledAfterImpactUnit));
                record.Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(Train.DistanceTraveledAfterImpactUnit)}: {nameof(DistanceUnit)} enum does not recognize the value {target.DistanceTraveledAfterImpactUnit.Value}.");
            }
        }
    }
}
