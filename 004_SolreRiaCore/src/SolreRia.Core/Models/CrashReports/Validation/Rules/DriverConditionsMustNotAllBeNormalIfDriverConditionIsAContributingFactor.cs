/*
 * Raises an Invalid record when a driver condition is the primary or secondary contributing factor
 * yet every driver has at least one condition marked normal; the record targets the Conditions of
 * each driver's condition info.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules
{
    public class DriverConditionsMustNotAllBeNormalIfDriverConditionIsAContributingFactor : ValidationRuleBase<CrashReport>
    {
        public DriverConditionsMustNotAllBeNormalIfDriverConditionIsAContributingFactor(IMetadataProvider<CrashReport> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(CrashReport target, ValidationReport report, IDictionary<string, object> context)
        {
            // && binds tighter than ||, so each factor is null-checked before its
            // IsDriverCondition is read.
            if (target.PrimaryContributingFactor != null && target.PrimaryContributingFactor.IsDriverCondition || 
                target.SecondaryContributingFactor != null && target.SecondaryContributingFactor.IsDriverCondition)
            {
                var drivers = target.EnumeratePersons().OfType<Driver>().ToList();

                // One driver whose conditions are null or empty, or have none marked normal, is
                // enough to pass the report; with no drivers at all Any is false and the record is
                // added with no targets.
                if (drivers.Any(d => d.ConditionInfo.Conditions == null || d.ConditionInfo.Conditions.Count == 0 || !d.ConditionInfo.Conditions.Any(c => c.IsNormal)))
                {
                    return;
                }

                report.AddRecord(ValidationStatus.Invalid)
                    .ForRule(this)
                    .AddTargets(drivers.Select(d => d.ConditionInfo), "Conditions")
                    .Append("At least one Driver must have an abnormal condition if \"Driver Condition\" is a Contributing Factor.");
            }
        }
    }
}
