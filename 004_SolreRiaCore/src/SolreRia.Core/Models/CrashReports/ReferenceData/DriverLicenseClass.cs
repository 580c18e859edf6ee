/*
 * Reference-data entry for a driver license class, combining three tag flags with state filtering
 * and pattern matching. IncludedStates and ExcludedStates are string lists kept in Fields as JSON
 * arrays, and IsValidForState uses them to decide whether the class applies to a state code. A
 * regular-expression pattern, also kept in Fields, lets IsMatchFor test a license-class string.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SolreRia.Core.Models.CrashReports.ReferenceData
{
    public class DriverLicenseClass : ECrash.Core.Models.ReferenceData.ReferenceDataBase
    {
        #region Tag values

        public const string CommercialTag = "Commercial";
        public const string MotorcycleTag = "Motorcycle";
        public const string AlwaysCommercialTag = "AlwaysCommercial";

        #endregion Tag values

        #region Field keys

        public const string IncludedStatesKey = "IncludedStates";
        public const string ExcludedStatesKey = "ExcludedStates";
        public const string RegexKey = "Regex";

        #endregion Field keys

        public DriverLicenseClass(int id, ECrash.Core.RowVersion version)
            : base(id, version)
        { }


        #region Tags

        [Newtonsoft.Json.JsonIgnore]
        public bool IsCommercial
        {
            get { return Tags.Contains(CommercialTag); }
            set { SetTagPresence(CommercialTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsMotorcycle
        {
            get { return Tags.Contains(MotorcycleTag); }
            set { SetTagPresence(MotorcycleTag, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsAlwaysCommercial
        {
            get { return Tags.Contains(AlwaysCommercialTag); }
            set { SetTagPresence(AlwaysCommercialTag, value); }
        }

        #endregion Tags

        #region Fields

        /// <summary>
        /// The setter stores a new JArray built from the given sequence, and the getter reads the
        /// elements back through GetFieldValues.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public IEnumerable<string> IncludedStates
        {
            get { return GetFieldValues<string>(IncludedStatesKey); }
            set { Fields[IncludedStatesKey] = new JArray(value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public IEnumerable<string> ExcludedStates
        {
            get { return GetFieldValues<string>(ExcludedStatesKey); }
            set { Fields[ExcludedStatesKey] = new JArray(value); }
        }

        public bool IsValidForState(string code)
        {
            // Null, empty and whitespace-only codes all throw ArgumentNullException.
            if(string.IsNullOrWhiteSpace(code))
            {
                throw new ArgumentNullException(nameof(code));
            }

            var inclusions = IncludedStates.ToList();
            var exclusions = ExcludedStates.ToList();

            // Inclusions take precedence: when any are listed, the exclusions are ignored. With
            // IncludedStates ["LA","TX"], "MS" gives false. With only ExcludedStates ["LA"], "LA"
            // gives false and "TX" gives true. With both lists empty, every code is valid.
            // Matching is exact, so "la" does not match "LA".
            if (inclusions.Count > 0)
            {
                return inclusions.Contains(code);
            }
            else if (exclusions.Count > 0)
            {
                return !exclusions.Contains(code);
            }
            else
            {
                return true;
            }
        }

        public bool IsValidForState(State state)
        {
            if(state == null)
            {
                throw new ArgumentNullException(nameof(state));
            }

            return IsValidForState(state.Code);
        }

        [Newtonsoft.Json.JsonIgnore]
        public string Regex
        {
            get { return GetFieldValue<string>(RegexKey, null); }
            set { Fields[RegexKey] = value; }
        }

        public bool IsMatchFor(string licenseClass)
        {
            // The Regex property hides the framework type, so the framework type is named in full
            // below. When no pattern is stored, the method returns false without matching. An
            // unanchored pattern "C" also matches "AC". A null licenseClass or a malformed pattern
            // makes Regex.IsMatch throw.
            var regex = Regex;
            return regex != null && System.Text.RegularExpressions.Regex.IsMatch(licenseClass, regex);
        }

        #endregion Fields
    }
}
