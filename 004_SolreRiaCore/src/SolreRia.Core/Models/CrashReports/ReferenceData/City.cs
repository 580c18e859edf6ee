/*
 * Reference-data entry for a city. It holds the codes of the parishes it belongs to as a JSON
 * array in Fields and answers membership checks against that list.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    [HideCodes]
    public class City : ReferenceDataBase
    {
        public const string ParishesField = "Parishes";

        public City(int id, RowVersion version) : base(id, version)
        {

        }

        /// <summary>
        /// Matches by parish Code against the stored codes, and a null parish gives false instead
        /// of throwing. For example, Parishes ["A","B"] with a parish whose Code is "B" yields
        /// true.
        /// </summary>
        public bool IsInParish(Parish parish)
        {
            return parish != null && Parishes.Contains(parish.Code);
        }

        [JsonIgnore]
        public IEnumerable<string> Parishes
        {
            get => GetFieldValues<string>(ParishesField);
            // The assigned codes are wrapped in a new JArray and stored under the Parishes key.
            set => Fields[ParishesField] = new JArray(value);
        }
    }
}
