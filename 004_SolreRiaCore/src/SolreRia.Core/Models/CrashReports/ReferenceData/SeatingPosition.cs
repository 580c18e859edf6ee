/*
 * Reads and writes one crash-report seating position. The row, seat side, exterior, driver, truck
 * and trailer flags are each stored as a tag string in the inherited Tags collection. Each getter
 * tests whether its tag string is present, and each setter passes that tag and the new value to
 * the inherited SetTagPresence, so every flag goes through the same tag store. GridRow and
 * GridColumn are kept in the inherited Fields store under fixed keys. No property here reads or
 * changes another, so this class puts no limit on which tags appear together.
 */
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;

using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class SeatingPosition : ReferenceDataBase
    {
        /// <summary>
        /// Stored data is matched against these string values, not against the constant or property
        /// names, so changing a value changes which stored tags the flags recognise.
        /// </summary>
        public const string OnGridTag = "OnGrid";
        public const string FrontRowTag = "FrontRow";
        public const string SecondRowTag = "SecondRow";
        public const string ThirdRowTag = "ThirdRow";
        public const string FourthRowTag = "FourthRow";
        public const string OtherRowTag = "OtherRow";
        /// <summary>
        /// UnknownRow is a tag in its own right, not the lack of a row tag: a position with no row
        /// tags reads false from every row property, including IsUnknownRow.
        /// </summary>
        public const string UnknownRowTag = "UnknownRow";
        public const string LeftSeatTag = "LeftSeat";
        public const string MiddleSeatTag = "MiddleSeat";
        public const string RightSeatTag = "RightSeat";
        public const string UnknownSeatTag = "UnknownSeat";
        /// <summary>
        /// The constant is named ExteriorTag, but its value is "ExteriorSeat", so stored tags must
        /// use that spelling for IsExteriorSeat to read true.
        /// </summary>
        public const string ExteriorTag = "ExteriorSeat";
        public const string DriverTag = "Driver";
        public const string TruckTag = "Truck";
        public const string TrailerTag = "Trailer";

        /// <summary>
        /// These are keys into the inherited Fields store for the grid coordinates. They are kept
        /// apart from the tag strings above.
        /// </summary>
        public const string GridRowKey = "GridRow";
        public const string GridColumnKey = "GridColumn";

        public SeatingPosition(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }

        /// <summary>
        /// JsonIgnore stops Json.NET from reading or writing this property as its own JSON member,
        /// so the flag exists only as OnGridTag in Tags. Every boolean property below works the
        /// same way.
        /// </summary>
        [JsonIgnore]
        public bool IsOnGrid
        {
            get
            {
                return Tags.Contains(OnGridTag);
            }

            set
            {
                SetTagPresence(OnGridTag, value);
            }
        }

        [JsonIgnore]
        public bool IsFrontRow
        {
            get
            {
                return Tags.Contains(FrontRowTag);
            }

            set
            {
                SetTagPresence(FrontRowTag, value);
            }
        }

        [JsonIgnore]
        public bool IsSecondRow
        {
            get
            {
                return Tags.Contains(SecondRowTag);
            }

            set
            {
                SetTagPresence(SecondRowTag, value);
            }
        }

        [JsonIgnore]
        public bool IsThirdRow
        {
            get
            {
                return Tags.Contains(ThirdRowTag);
            }

            set
            {
                SetTagPresence(ThirdRowTag, value);
            }
        }

        [JsonIgnore]
        public bool IsFourthRow
        {
            get
            {
                return Tags.Contains(FourthRowTag);
            }

            set
            {
                SetTagPresence(FourthRowTag, value);
            }
        }


        [JsonIgnore]
        public bool IsOtherRow
        {
            get
            {
                return Tags.Contains(OtherRowTag);
            }

            set
            {
                SetTagPresence(OtherRowTag, value);
            }
        }

        [JsonIgnore]
        public bool IsUnknownRow
        {
            get
            {
                return Tags.Contains(UnknownRowTag);
            }

            set
            {
                SetTagPresence(UnknownRowTag, value);
            }
        }

        /// <summary>
        /// Seat tags sit in the same collection as row tags. For example, a front-row left position
        /// carries both FrontRowTag and LeftSeatTag, and IsFrontRow and IsLeftSeat are then both
        /// true.
        /// </summary>
        [JsonIgnore]
        public bool IsLeftSeat
        {
            get
            {
                return Tags.Contains(LeftSeatTag);
            }

            set
            {
                SetTagPresence(LeftSeatTag, value);
            }
        }

        [JsonIgnore]
        public bool IsMiddleSeat
        {
            get
            {
                return Tags.Contains(MiddleSeatTag);
            }

            set
            {
                SetTagPresence(MiddleSeatTag, value);
            }
        }

        [JsonIgnore]
        public bool IsRightSeat
        {
            get
            {
                return Tags.Contains(RightSeatTag);
            }

            set
            {
                SetTagPresence(RightSeatTag, value);
            }
        }



        [JsonIgnore]
        public bool IsUnknownSeat
        {
            get
            {
                return Tags.Contains(UnknownSeatTag);
            }

            set
            {
                SetTagPresence(UnknownSeatTag, value);
            }
        }

        [JsonIgnore]
        public bool IsExteriorSeat
        {
            get
            {
                return Tags.Contains(ExteriorTag);
            }

            set
            {
                SetTagPresence(ExteriorTag, value);
            }
        }

        [JsonIgnore]
        public bool IsDriver
        {
            get
            {
                return Tags.Contains(DriverTag);
            }

            set
            {
                SetTagPresence(DriverTag, value);
            }
        }

        [JsonIgnore]
        public bool IsTruck
        {
            get
            {
                return Tags.Contains(TruckTag);
            }

            set
            {
                SetTagPresence(TruckTag, value);
            }
        }

        [JsonIgnore]
        public bool IsTrailer
        {
            get
            {
                return Tags.Contains(TrailerTag);
            }

            set
            {
                SetTagPresence(TrailerTag, value);
            }
        }

        /// <summary>
        /// The getter asks GetFieldValue for an int? under GridRowKey with null as the fallback, so
        /// a position without a stored row reads as null rather than 0.
        /// </summary>
        [JsonIgnore]
        public int? GridRow
        {
            get
            {
                return GetFieldValue<int?>(GridRowKey, null);
            }

            // The setter writes the value into Fields under GridRowKey without any range check.
            set
            {
                Fields[GridRowKey] = value;
            }
        }

        /// <summary>
        /// Works like GridRow but for the column, with the same null fallback and the same
        /// unchecked write.
        /// </summary>
        [JsonIgnore]
        public int? GridColumn
        {
            get
            {
                return GetFieldValue<int?>(GridColumnKey, null);
            }

            set
            {
                Fields[GridColumnKey] = value;
            }
        }
    }
}
