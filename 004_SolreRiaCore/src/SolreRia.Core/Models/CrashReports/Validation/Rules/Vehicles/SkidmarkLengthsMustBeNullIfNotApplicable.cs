using System;
using System.Collections.Generic;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Errors on each skidmark length that holds a value while skidmark length is marked not
    /// applicable.
    /// </summary>
    public class SkidmarkLengthsMustBeNullIfNotApplicable : ValidationRuleBase<Vehicle>
    {
        // list of fields to evaluate, expressed in a way that we don't have to repeat or redefine this list
        // anywhere else to have access to the property name and an expression to access the field value
        private static readonly List<(string PropertyName, Func<Vehicle, int?> FieldAccessor)> Fields = new()
        {
            (nameof(Vehicle.SkidmarkLengthFrontLeft), v => v.SkidmarkLengthFrontLeft),
            (nameof(Vehicle.SkidmarkLengthFrontRight), v => v.SkidmarkLengthFrontRight),
            (nameof(Vehicle.SkidmarkLengthRearLeft), v => v.SkidmarkLengthRearLeft),
            (nameof(Vehicle.SkidmarkLengthRearRight), v => v.SkidmarkLengthRearRight)
        };

        public SkidmarkLengthsMustBeNullIfNotApplicable(IMetadataProvider<Vehicle> metadataProvider)
            : base(metadataProvider)
        {
        }

        /// <summary>
        /// Each filled field gets its own record, so four filled lengths give four errors. A length
        /// of 0 still counts as filled. The field list above must stay in step with the lists in
        /// the Unknown and range rules.
        /// </summary>
        protected override void ValidateCore(Vehicle target, ValidationReport report, IDictionary<string, object> context)
        {
            // only run these checks if the skidmark length is marked not applicable
            if (target.IsSkidmarkLengthNotApplicable == false)
                return;

            // slightly more complex way to iterate through our list of fields and their accessors
            foreach (var (propertyName, accessor) in Fields)
            {
                // access the value
                var val = accessor(target);

                // see if the value has a value
                if (val.HasValue)
                {
                    // the field has a value, but it is not applicable, therefore we return an error

                    report.AddRecord(ValidationStatus.Error)
                        .ForRule(this)
                        .AddTarget(target, propertyName)
                        .Append($"{MetadataProvider.GetCodeDescription(target)}.{propertyName} must be null if {nameof(Vehicle.IsSkidmarkLengthNotApplicable)} is true.");
                }
            }
        }
    }
}
