/*
 * Reference-data entry for an air bag deployment value, exposing the presence of the "Front" tag
 * as the IsFront flag.
 */
using ECrash.Core;
using System;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class AirBagDeployment : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        public const string FrontTag = "Front";

        public AirBagDeployment(int id, RowVersion version) : base(id, version)
        {
            
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsFront
        {
            get => this.Tags.Contains(FrontTag);
            // Passes the wanted presence to SetTagPresence instead of editing Tags directly.
            set => this.SetTagPresence(FrontTag, value);
        }
    }
}
