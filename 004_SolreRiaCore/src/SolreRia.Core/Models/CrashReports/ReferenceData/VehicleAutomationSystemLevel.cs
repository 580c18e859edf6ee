/*
 * Represents one vehicle automation system level. Each level stores, in Fields, a list of other
 * level codes under CanBeEngagedIfPresentKey. CanBeEngaged compares another level's Code with that
 * list to decide whether this level may be engaged.
 */
using SolreRia.Core.Models.CrashReports.ReferenceData;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Linq;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class VehicleAutomationSystemLevel : ReferenceDataBase
    {
        public const string CanBeEngagedIfPresentKey = "CanBeEngagedIfPresent";

        public VehicleAutomationSystemLevel(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }

        [JsonIgnore]
        public IEnumerable<string> CanBeEngagedIfPresent
        {
            get
            {
                return GetFieldValues<string>(CanBeEngagedIfPresentKey);
            }
            // The setter builds a new JArray from the items, so a null value is stored as an empty
            // array rather than removing the key.
            set
            {
                JArray array = new JArray();

                if(value != null)
                {
                    foreach(var item in value)
                    {
                        array.Add(item);
                    }
                }
                Fields[CanBeEngagedIfPresentKey] = array;
            }
        }

        /// <summary>
        /// A null argument gives true. Otherwise the answer is whether the other level's Code is in
        /// this level's list. For example, with a list of "A" and "B", a level whose Code is "B"
        /// gives true and one whose Code is "C" gives false. LINQ Contains uses the default string
        /// equality, which is case-sensitive.
        /// </summary>
        public bool CanBeEngaged(VehicleAutomationSystemLevel? automationSystemLevelPresent)
        {
            if (automationSystemLevelPresent == null)
            {
                return true;
            }
            else
            {
                return CanBeEngagedIfPresent.Contains(automationSystemLevelPresent.Code);
            }                
        }
    }
}
