/*
 * Fills an occupant's improper restraint system usage with the Unknown reference entry when the
 * restraint system type is Unknown and no usage has been chosen yet.
 */
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.BusinessRules.OccupantRules
{
    public class SetImproperRestraintSystemUsageToUnknownWhenRestraintSystemTypeIsUnknown :
        CrashReportChildBusinessRuleBase<Occupant>
    {
        public SetImproperRestraintSystemUsageToUnknownWhenRestraintSystemTypeIsUnknown(IReferenceDataCache referenceDataCache)
            : base(referenceDataCache, nameof(Occupant.RestraintSystemType))
        {
        }

        protected override void ApplyRule(Occupant model, ReferenceDataFilter referenceData)
        {
            // The null check runs first so IsUnknown is never read on a missing type; a known type
            // leaves usage alone, and an already chosen usage is never overwritten, so Unknown
            // only fills an empty field.
            if (model.RestraintSystemType != null
                && model.RestraintSystemType.IsUnknown
                && model.ImproperRestraintSystemUsage == null)
            {
                model.ImproperRestraintSystemUsage = referenceData.GetUnknown<ImproperRestraintSystemUsage>();
            }
        }
    }
}
