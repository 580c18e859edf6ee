/*
 * Location-source lookup entry whose six boolean properties each map to one tag string. Three
 * flags cover map click, GPS and manual entry, and three mark a route id, a milepoint or
 * coordinates as required. Reading a property checks Tags for its string and writing passes the
 * flag to SetTagPresence, so Tags is the only place the values live.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class LocationSource : ReferenceDataBase
    {
        #region Tags

        /// <summary>
        /// Changing one of these strings means stored tags with the old text no longer turn the
        /// matching property on.
        /// </summary>
        public const string MapClickTag = "MapClick";
        public const string GpsTag = "Gps";
        public const string ManualEntryTag = "ManualEntry";
        public const string RequiresInternalRouteIdTag = "RequiresInternalRouteId";
        public const string RequiresMilepointTag = "RequiresMilepoint";
        public const string RequiresCoordinatesTag = "RequiresCoordinates";

        #endregion Tags

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool MapClick
        {
            get { return Tags.Contains(MapClickTag); }
            set { SetTagPresence(MapClickTag, value); }
        }

        [JsonIgnore]
        public bool Gps
        {
            get { return Tags.Contains(GpsTag); }
            set { SetTagPresence(GpsTag, value); }
        }

        [JsonIgnore]
        public bool ManualEntry
        {
            get { return Tags.Contains(ManualEntryTag); }
            set { SetTagPresence(ManualEntryTag, value); }
        }

        /// <summary>
        /// The three Requires* properties follow the same Tags pattern as the ones above and are
        /// independent of which input-method flag is set.
        /// </summary>
        [JsonIgnore]
        public bool RequiresInternalRouteId
        {
            get { return Tags.Contains(RequiresInternalRouteIdTag); }
            set { SetTagPresence(RequiresInternalRouteIdTag, value); }
        }

        [JsonIgnore]
        public bool RequiresMilepoint
        {
            get { return Tags.Contains(RequiresMilepointTag); }
            set { SetTagPresence(RequiresMilepointTag, value); }
        }

        [JsonIgnore]
        public bool RequiresCoordinates
        {
            get { return Tags.Contains(RequiresCoordinatesTag); }
            set { SetTagPresence(RequiresCoordinatesTag, value); }
        }

        #endregion JsonIgnored Properties

        public LocationSource(int id, RowVersion version) : base(id, version) { }
    }
}
