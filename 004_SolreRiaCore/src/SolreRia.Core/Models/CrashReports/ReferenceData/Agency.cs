/*
 * Reference-data entry for an agency. Its typed properties are views over string-keyed entries in
 * the base class's Fields store. Each getter reads its entry through a base helper, and each
 * setter writes the entry directly, so the values live only in Fields. The JsonIgnore attributes
 * keep Json.NET from treating the wrappers as properties of their own.
 */
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class Agency : ReferenceDataBase
    {
        /// <summary>
        /// Key names under which the properties below keep their values in Fields; code that reads
        /// or writes Fields by the same key reaches the same value.
        /// </summary>
        public const string TypeField = "Type";

        public const string SizeField = "Size";

        public const string TroopField = "Troop";

        public const string CasIdField = "CasId";

        public const string SupportedAttachmentExtensionsField = "SupportedAttachmentExtensions";

        public const string ChildAgenciesField = "ChildAgencies";

        public Agency(int id, RowVersion version) : base(id, version)
        {
                
        }

        /// <summary>
        /// The type of agency.
        /// </summary>
        [JsonIgnore]
        public string Type
        {
            get => GetFieldValue<string>(TypeField);
            set => Fields[TypeField] = value;
        }

        /// <summary>
        /// The size of the agency.
        /// </summary>
        [JsonIgnore]
        public int Size
        {
            get => GetFieldValue<int>(SizeField);
            set => Fields[SizeField] = value;
        }

        /// <summary>
        /// The troop or division of the agency, if applicable.
        /// </summary>
        [JsonIgnore]
        public string Troop
        {
            get => GetFieldValue<string>(TroopField);
            set => Fields[TroopField] = value;
        }

        [JsonIgnore]
        public Guid CasId
        {
            // Unlike the string and int properties, the Guid is read through GetFieldObject rather
            // than GetFieldValue.
            get => GetFieldObject<Guid>(CasIdField);
            // The Guid is wrapped in a JValue before it is stored in Fields.
            set => Fields[CasIdField] = new JValue(value);
        }

        [JsonIgnore]
        public IEnumerable<string> SupportedAttachmentExtensions
        {
            get => GetFieldValues<string>(SupportedAttachmentExtensionsField);
            // Assigning null stores an empty JSON array instead, so after any set the entry holds
            // an array.
            set => Fields[SupportedAttachmentExtensionsField] = JArray.FromObject(value ?? new string[0]);
        }

        [JsonIgnore]
        public IEnumerable<Guid> ChildAgencies
        {
            get => GetFieldValues<Guid>(ChildAgenciesField);
            // Follows the same null-to-empty-array rule as SupportedAttachmentExtensions, here for
            // a sequence of Guids.
            set => Fields[ChildAgenciesField] = JArray.FromObject(value ?? new Guid[0]);
        }
    }
}
