using System;
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Errors on each skidmark length that falls outside Minimum..Maximum. Both bounds are
    /// inclusive.
    /// </summary>
    public class SkidmarkLengthsMustBeWithinAllowedRange : ValidationRuleBase<Vehicle>
    {
        /// <summary>
        /// Inclusive lower bound: 0 passes, -1 is reported.
        /// </summary>
        public const int Minimum = 0;

        /// <summary>
        /// Inclusive upper bound: 9999 passes, 10000 is reported.
        /// </summary>
        public const int Maximum = 9999;

        // list of fields to evaluate, expressed in a way that we don't have to repeat or redefine this list
        // anywhere else to have access to the property name and an expression to access the field value
        private static readonly List<(string PropertyName, Func<Vehicle, int?> FieldAccessor)> Fields = new()
        {
            (nameof(Vehicle.SkidmarkLengthFrontLeft), v => v.SkidmarkLengthFrontLeft),
            (nameof(Vehicle.SkidmarkLengthFrontRight), v => v.SkidmarkLengthFrontRight),
            (nameof(Vehicle.SkidmarkLengthRearLeft), v => v.SkidmarkLengthRearLeft),
            (nameof(Vehicle.SkidmarkLengthRearRight), v => v.SkidmarkLengthRearRight)
        };

        public SkidmarkLengthsMustBeWithinAllowedRange(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        /// <summary>
        /// A null length passes, because both the pattern and the lifted comparison are false for
        /// null. Each out-of-range field gets its own record.
        /// </summary>
        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // slightly more complex way to iterate through our list of fields and their accessors
            foreach (var (propertyName, accessor) in Fields)
            {
                // access the value
                var val = accessor(target);

                // see if the value is outside the allowed range and has a value
                // if it doesn't have a value no need to continue processing
                if (val is < Minimum || val > Maximum)
                {
                    // the field has a value, but is not within the allowed range
                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, propertyName)
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{propertyName} must be between {Minimum} and {Maximum} when not null.");
                }
            }
        }
    }
}
