/*
 * Reference-data entry for an alcohol test status whose TestRefused flag mirrors whether Tags
 * contains "TestRefused".
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class AlcoholTestStatus : ReferenceDataBase
    {
        public const string TestRefusedTag = "TestRefused";

        public AlcoholTestStatus(int id, RowVersion version) : base(id, version)
        {

        }

        /// <summary>
        /// If true, the alcohol test was refused.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool TestRefused
        {
            get => Tags.Contains(TestRefusedTag);
            // Passes the wanted presence of the tag to SetTagPresence; reading back then checks
            // Tags.
            set => SetTagPresence(TestRefusedTag, value);
        }
    }
}
