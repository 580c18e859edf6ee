/*
 * Reference-data entry for suspected alcohol use whose DriverLeftScene flag mirrors whether Tags
 * contains the "DriverLeftScene" tag.
 */
using ECrash.Core;
using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class AlcoholUseSuspicion : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public const string DriverLeftSceneTag = "DriverLeftScene";

        public AlcoholUseSuspicion(int id, RowVersion version) : base(id, version)
        {
            
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool DriverLeftScene
        {
            get => Tags.Contains(DriverLeftSceneTag);
            // Passes the wanted presence of the tag to SetTagPresence.
            set => SetTagPresence(DriverLeftSceneTag, value);
        }
    }
}
