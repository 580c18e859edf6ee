/*
 * Adds an Error when any of an occupant's airbag deployments is a front deployment but the
 * occupant's seating position is not in the front row. Subclasses choose the occupant type.
 */
using System.Linq;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Occupants
{
    public abstract class SeatingPositionMustBeFrontRowIfAirBagDeploymentIsFrontBase<T> : ValidationRuleBase<T>
        where T : Occupant
    {
        protected SeatingPositionMustBeFrontRowIfAirBagDeploymentIsFrontBase(IMetadataProvider<T> metadataProvider)
            : base(metadataProvider)
        { }

        protected override void ValidateCore(T target, ValidationReport report, IDictionary<string, object?> context)
        {
            // The check needs both a seating position and at least one deployment. Otherwise it
            // stays silent.
            if (target.SeatingPosition == null || target.AirBagDeployments == null || target.AirBagDeployments.Count == 0)
            {
                return;
            }

            // One front deployment among several is enough. For example, front and side
            // deployments with a second-row seat give an Error.
            if (target.AirBagDeployments.Any(x => x.IsFront) && !target.SeatingPosition.IsFrontRow)
            {
                report.AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.SeatingPosition))
                    .Append($"{MetadataProvider.GetHumanReadableDescription(target)} must be in a front row seat if their front row airbag deployed.");
            }
        }
    }
}
