/*
 * Road-classification lookup entry with eleven tag-backed flags and a method that matches a
 * Highway against three of them. Each flag reads Tags and writes through SetTagPresence.
 * MatchesHighway compares the Highway's interstate, US-highway and state flags with this entry's
 * flags of the same kind and succeeds on the first pair where both are true.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class RoadClassification : ReferenceDataBase
    {
        #region Tags

        public const string RoadTag = "Road";
        public const string HighwayTag = "Highway";
        public const string InterstateTag = "Interstate";
        public const string USHighwayTag = "USHighway";
        public const string StateTag = "State";
        public const string ParishTag = "Parish";
        public const string PrivateTag = "Private";
        public const string StateParkTag = "StatePark";
        public const string OffRoadTag = "OffRoad";
        /// <summary>
        /// Required and Forbidden are separate tags; this class does not relate them, so both may
        /// be set on one entry.
        /// </summary>
        public const string MilepostNumberRequiredTag = "MilepostNumberRequired";
        public const string MilepostNumberForbiddenTag = "MilepostNumberForbidden";

        #endregion Tags

        #region JsonIgnored Properties

        [JsonIgnore]
        public bool IsRoad
        {
            get { return Tags.Contains(RoadTag); }
            set { SetTagPresence(RoadTag, value); }
        }

        [JsonIgnore]
        public bool IsHighway
        {
            get { return Tags.Contains(HighwayTag); }
            set { SetTagPresence(HighwayTag, value); }
        }

        [JsonIgnore]
        public bool IsInterstate
        {
            get { return Tags.Contains(InterstateTag); }
            set { SetTagPresence(InterstateTag, value); }
        }

        [JsonIgnore]
        public bool IsUSHighway
        {
            get { return Tags.Contains(USHighwayTag); }
            set { SetTagPresence(USHighwayTag, value); }
        }

        [JsonIgnore]
        public bool IsState
        {
            get { return Tags.Contains(StateTag); }
            set { SetTagPresence(StateTag, value); }
        }

        [JsonIgnore]
        public bool IsParish
        {
            get { return Tags.Contains(ParishTag); }
            set { SetTagPresence(ParishTag, value); }
        }

        [JsonIgnore]
        public bool IsPrivate
        {
            get { return Tags.Contains(PrivateTag); }
            set { SetTagPresence(PrivateTag, value); }
        }

        [JsonIgnore]
        public bool IsStatePark
        {
            get { return Tags.Contains(StateParkTag); }
            set { SetTagPresence(StateParkTag, value); }
        }

        [JsonIgnore]
        public bool IsOffRoad
        {
            get { return Tags.Contains(OffRoadTag); }
            set { SetTagPresence(OffRoadTag, value); }
        }

        [JsonIgnore]
        public bool MilepostNumberRequired
        {
            get { return Tags.Contains(MilepostNumberRequiredTag); }
            set { SetTagPresence(MilepostNumberRequiredTag, value); }
        }

        [JsonIgnore]
        public bool MilepostNumberForbidden
        {
            get { return Tags.Contains(MilepostNumberForbiddenTag); }
            set { SetTagPresence(MilepostNumberForbiddenTag, value); }
        }

        #endregion JsonIgnored Properties

        /// <summary>
        /// Returns true when any of the three category pairs match. For example, a highway with
        /// IsUSHighway set matches an entry tagged USHighway, while an interstate highway checked
        /// against an entry tagged only State returns false. The Road, Highway, Parish, Private,
        /// StatePark and OffRoad tags are not consulted.
        /// </summary>
        public bool MatchesHighway(Highway highway)
        {
            // A null highway never matches, which also keeps the property reads below from
            // throwing.
            if (highway == null)
                return false;

            if (highway.IsInterstate && IsInterstate)
                return true;

            if (highway.IsUSHighway && IsUSHighway)
                return true;

            if (highway.IsState && IsState)
                return true;

            // Reached when no pair is both true, including when the entry has none of the three
            // tags.
            return false;
        }

        public RoadClassification(int id, RowVersion version) : base(id, version) { }
    }
}
