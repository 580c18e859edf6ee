using Newtonsoft.Json;
using ECrash.Core;
using ECrash.Core.Models.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    /// <summary>
    ///     A description of a violation code
    /// </summary>
    public class ViolationCode : ReferenceDataBase
    {
        /// <summary>
        ///     Tag which indicates this violation means driver is under the influence.
        /// </summary>
        public const string DuiTag = "DUI";

        /// <summary>
        ///     Key where the code number is stored
        /// </summary>
        public const string CodeNumberKey = "CodeNumber";

        /// <summary>
        ///     Key where the violation category is stored
        /// </summary>
        public const string ViolationCategoryKey = "ViolationCategory";

        /// <summary>
        /// Constructs a new instance
        /// </summary>
        public ViolationCode(int id, RowVersion version)
            : base(id, version)
        {
        }

        /// <summary>
        ///     Gets or sets indication this violation means driver is under the influence
        /// </summary>
        [JsonIgnore]
        public bool IsDui
        {
            // The tag string is the uppercase "DUI"; the flag is stored as its presence in Tags.
            get => Tags.Contains(DuiTag);
            set => SetTagPresence(DuiTag, value);
        }

        /// <summary>
        ///     Indicates the code number
        /// </summary>
        [JsonIgnore]
        public string CodeNumber
        {
            // Kept as a string, so the value is stored exactly as given and never parsed as a
            // number. A missing field reads as null.
            get => GetFieldValue(CodeNumberKey, (string)null); 
            set => Fields[CodeNumberKey] = value;
        }

        /// <summary>
        ///     Indicates the violation category.
        /// </summary>
        [JsonIgnore]
        public string ViolationCategory
        {
            // A plain string field, not an instance of the ViolationCategory reference type; a
            // missing field reads as null.
            get => GetFieldValue(ViolationCategoryKey, (string)null);
            set => Fields[ViolationCategoryKey] = value;
        }
    }
}
