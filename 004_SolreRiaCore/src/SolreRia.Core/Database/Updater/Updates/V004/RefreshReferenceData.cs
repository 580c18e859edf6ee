/*
 * Replaces whole lists of reference data with the contents of embedded JSON resources.
 * LoadUpdatedReferenceData selects resources by name and returns the parsed entries. ApplyUpdate
 * then empties the existing list of every type those entries belong to, and afterwards adds each
 * entry back with AddOrReplace.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using ECrash.Core.Database.Updater.Updates;
using ECrash.Core.Models.ReferenceData;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Database.Updater.Updates.V004
{
    public class RefreshReferenceData : AddOrUpdateFromJsonReferenceDataUpdateBase
    {
        /// <summary>
        /// Captures the type name between ReferenceData. and .json. For example,
        /// …V004.ReferenceData.MotorCarrierType.json yields MotorCarrierType. \w+ admits no dots,
        /// so names with extra segments do not match.
        /// </summary>
        private static readonly Regex ResourceRegex =
            new Regex(@"^SolreRia\.Core\.Database\.Updater\.Updates\.V004\.ReferenceData\.(\w+)\.json$");

        /// <inheritdoc/>
        public override string Id => "004.000 Refresh reference data";

        /// <inheritdoc/>
        protected override void ApplyUpdate(ReferenceDataList referenceData)
        {
            //clear our existing data
            var refreshed = LoadUpdatedReferenceData().ToList();
            // Only types that appear in the JSON are cleared; types with no file keep their data.
            // The set clears each type once, even when it has many entries.
            foreach (var typeName in refreshed.Select(x => x.GetType().Name).ToHashSet())
            {
                // When no list exists under this type name, nothing is cleared for it.
                if (referenceData.ReferenceData.TryGetValue(typeName, out var data))
                {
                    data.Clear();
                }
            }

            // Adding runs only after all clearing has finished, so none of the new entries are
            // wiped.
            foreach (var value in refreshed)
            {
                referenceData.AddOrReplace(value);
            }
        }

        /// <inheritdoc/>
        protected override IEnumerable<ReferenceDataBase> LoadUpdatedReferenceData()
        {
            return base.LoadReferenceDataTypesFromEmbeddedJsonFiles(GetType().Assembly, x =>
            {
                var match = ResourceRegex.Match(x);
                if (!match.Success)
                {
                    // Null is returned for any resource name outside this folder-and-extension
                    // pattern.
                    return null;
                }
                return match.Groups[1].Value;
            });
        }
    }
}
