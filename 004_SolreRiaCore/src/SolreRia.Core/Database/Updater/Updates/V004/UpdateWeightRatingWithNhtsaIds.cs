/*
 * Attaches lists of NHTSA value identifiers to three weight ratings, replacing each rating's
 * NhtsaValueIds with a new list through Update.
 */
using System.Collections.Generic;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class UpdateWeightRatingWithNhtsaIds : ReferenceDataDatabaseUpdateBase
    {
        public override string Id => "004.060 Update weight ratings with NHTSA Ids";

        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            // The lists are disjoint: rating 1 gets ten strings, rating 2 gets four and rating 3
            // gets two, so no NHTSA identifier maps to more than one of these ratings.
            referenceData.Update<WeightRating>(1, x => x.NhtsaValueIds = new List<string> { "1", "2", "10", "11", "12", "13", "14", "15", "16", "17" });
            referenceData.Update<WeightRating>(2, x => x.NhtsaValueIds = new List<string> { "4", "5", "6", "7" });
            referenceData.Update<WeightRating>(3, x => x.NhtsaValueIds = new List<string> { "8", "9" });
        }
    }
}
