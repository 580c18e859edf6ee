/*
 * Road-subtype lookup entry with six tag-backed flags covering mainline, ramp, on-ramp, off-ramp,
 * frontage and service roads. Each getter checks Tags for its string and each setter passes the
 * flag to SetTagPresence.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class RoadSubtype : ReferenceDataBase
    {
        #region Tags

        public const string MainlineTag = "Mainline";
        /// <summary>
        /// Ramp, OnRamp and OffRamp are distinct tags; IsRamp reads only Ramp, so an entry tagged
        /// OnRamp alone reports IsRamp as false.
        /// </summary>
        public const string RampTag = "Ramp";
        public const string OnRampTag = "OnRamp";
        public const string OffRampTag = "OffRamp";
        public const string FrontageTag = "Frontage";
        public const string ServiceTag = "Service";

        #endregion Tags

        #region JsonIgnored Properties

        /// <summary>
        /// JsonIgnore keeps these views out of Json.NET output; the tags themselves hold the
        /// values.
        /// </summary>
        [JsonIgnore]
        public bool IsMainline
        {
            get { return Tags.Contains(MainlineTag); }
            set { SetTagPresence(MainlineTag, value); }
        }

        [JsonIgnore]
        public bool IsRamp
        {
            get { return Tags.Contains(RampTag); }
            set { SetTagPresence(RampTag, value); }
        }

        [JsonIgnore]
        public bool IsOnRamp
        {
            get { return Tags.Contains(OnRampTag); }
            set { SetTagPresence(OnRampTag, value); }
        }

        [JsonIgnore]
        public bool IsOffRamp
        {
            get { return Tags.Contains(OffRampTag); }
            set { SetTagPresence(OffRampTag, value); }
        }

        [JsonIgnore]
        public bool IsFrontage
        {
            get { return Tags.Contains(FrontageTag); }
            set { SetTagPresence(FrontageTag, value); }
        }

        [JsonIgnore]
        public bool IsService
        {
            get { return Tags.Contains(ServiceTag); }
            set { SetTagPresence(ServiceTag, value); }
        }

        #endregion JsonIgnored Properties

        public RoadSubtype(int id, RowVersion version) : base(id, version) { }
    }
}
