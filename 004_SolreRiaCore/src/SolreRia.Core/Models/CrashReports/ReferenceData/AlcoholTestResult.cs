/*
 * Reference-data entry for an alcohol test result that exposes two tags as boolean flags. Each
 * flag reads true exactly when Tags contains its tag, and setting a flag passes the wanted
 * presence to SetTagPresence.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class AlcoholTestResult : ReferenceDataBase
    {
        public const string BloodAlcoholContentRequiredTag = "BloodAlcoholContentRequired";

        public const string PendingTag = "Pending";

        public AlcoholTestResult(int id, RowVersion version) : base(id, version)
        {

        }

        /// <summary>
        /// JsonIgnore keeps the flag from being written as its own property; the tag in Tags
        /// carries the value.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsBloodAlcoholContentRequired
        {
            get => Tags.Contains(BloodAlcoholContentRequiredTag);
            set => SetTagPresence(BloodAlcoholContentRequiredTag, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsPending
        {
            get => Tags.Contains(PendingTag);
            set => SetTagPresence(PendingTag, value);
        }
    }
}
