/*
 * Rewrites the CodeNumber of violation codes 107 and 108 in the reference data, leaving their
 * other fields unchanged.
 */
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class UpdateSeatbeltAndChildRestraintViolationCodesAgain : ReferenceDataDatabaseUpdateBase
    {
        public override string Id => "004.004 Update seatbelt and child restraint violation codes again";

        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // Entry 107 gets the dotted form 32:295.1, and entry 108 gets the plain 32:295.
            referenceData.Update<ViolationCode>(107, x => x.CodeNumber = "32:295.1");
            referenceData.Update<ViolationCode>(108, x => x.CodeNumber = "32:295");
        }
    }
}
