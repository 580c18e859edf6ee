/*
 * Represents a vehicle configuration as reference data. Eight tag-backed flags cover bus, weight
 * above or at most 10k, two or three-plus axles, hazardous materials placard, no trailer, and
 * required endorsement. Each getter tests Tags for its string, and each setter passes the tag and
 * the value to SetTagPresence. No weight or axle count is stored: each class is a separate tag, so
 * nothing here keeps, for example, IsWeightAbove10k and IsWeight10kOrBelow from being true
 * together.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class VehicleConfiguration : ReferenceDataBase
    {
        public const string BusTag = "Bus";
        /// <summary>
        /// The two weight constants are separate tags. Their values are the strings
        /// "WeightAbove10k" and "Weight10kOrBelow", not numbers.
        /// </summary>
        public const string WeightAbove10kTag = "WeightAbove10k";
        public const string Weight10kOrBelowTag = "Weight10kOrBelow";
        /// <summary>
        /// The axle tags work like the weight tags: HasTwoAxles and HasThreePlusAxles each test
        /// their own string.
        /// </summary>
        public const string TwoAxlesTag = "TwoAxles";
        public const string ThreePlusAxlesTag = "ThreePlusAxles";
        public const string HazardousMaterialsPlacardTag = "HazardousMaterialsPlacard";
        public const string NoTrailerTag = "NoTrailer";
        public const string EndorsementRequiredTag = "EndorsementRequired";

        [JsonIgnore]
        public bool IsBus
        {
            get
            {
                return Tags.Contains(BusTag);
            }

            set
            {
                SetTagPresence(BusTag, value);
            }
        }

        [JsonIgnore]
        public bool IsWeightAbove10k
        {
            get
            {
                return Tags.Contains(WeightAbove10kTag);
            }

            set
            {
                SetTagPresence(WeightAbove10kTag, value);
            }
        }

        [JsonIgnore]
        public bool IsWeight10kOrBelow
        {
            get
            {
                return Tags.Contains(Weight10kOrBelowTag);
            }

            set
            {
                SetTagPresence(Weight10kOrBelowTag, value);
            }
        }


        [JsonIgnore]
        public bool HasTwoAxles
        {
            get
            {
                return Tags.Contains(TwoAxlesTag);
            }

            set
            {
                SetTagPresence(TwoAxlesTag, value);
            }
        }


        [JsonIgnore]
        public bool HasThreePlusAxles
        {
            get
            {
                return Tags.Contains(ThreePlusAxlesTag);
            }

            set
            {
                SetTagPresence(ThreePlusAxlesTag, value);
            }
        }


        [JsonIgnore]
        public bool HasHazardousMaterialsPlacard
        {
            get
            {
                return Tags.Contains(HazardousMaterialsPlacardTag);
            }

            set
            {
                SetTagPresence(HazardousMaterialsPlacardTag, value);
            }
        }



        /// <summary>
        /// CannotHaveTrailer reads true when the "NoTrailer" tag is present. The property name and
        /// the tag string differ, but they refer to the same stored entry.
        /// </summary>
        [JsonIgnore]
        public bool CannotHaveTrailer
        {
            get
            {
                return Tags.Contains(NoTrailerTag);
            }

            set
            {
                SetTagPresence(NoTrailerTag, value);
            }
        }


        /// <summary>
        /// IsEndorsementRequired reports whether the EndorsementRequired tag string is present.
        /// </summary>
        [JsonIgnore]
        public bool IsEndorsementRequired
        {
            get
            {
                return Tags.Contains(EndorsementRequiredTag);
            }

            set
            {
                SetTagPresence(EndorsementRequiredTag, value);
            }
        }

        /// <summary>
        /// The constructor only passes id and version to the base class.
        /// </summary>
        public VehicleConfiguration(int id, ECrash.Core.RowVersion version)
            : base(id, version) { }
    }
}
