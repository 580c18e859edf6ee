/*
 * Supplies DirectionFromIntersection rows to the base class by reading an embedded JSON file named
 * after that type.
 */
namespace SolreRia.Core.Database.Updater.Updates.V002
{
    using System.Collections.Generic;
    using ECrash.Core.Database.Updater.Updates;
    using ECrash.Core.Models.ReferenceData;
    using SolreRia.Core.Models.CrashReports.ReferenceData;

    public class AddDirectionFromIntersectionValues : AddOrUpdateFromJsonReferenceDataUpdateBase
    {
        public override string Id => $"002.1 Add {nameof(DirectionFromIntersection)} values";

        protected override IEnumerable<ReferenceDataBase> LoadUpdatedReferenceData()
        {
            // GetType() returns the runtime type, so a derived class would look the file up
            // relative to itself.
            return this.LoadReferenceDataTypeFromEmbeddedJsonFile<DirectionFromIntersection>(this.GetType(), $"{nameof(DirectionFromIntersection)}.json");
        }
    }
}
