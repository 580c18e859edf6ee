/*
 * Holds two small Vehicle rules built on shared bases: one hands over the special sizing list for
 * a null-entry check, the other the motor carrier phone number for a length check. Field names are
 * passed as string literals, so they do not follow property renames the way nameof would.
 */
using System.Collections;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// The base works on a non-generic IList, which is why System.Collections is imported.
    /// </summary>
    public class VehicleSpecialSizingsCannotContainNull : ECrash.Core.Models.Validation.ListCannotContainNullValidationRuleBase<Vehicle>
    {
        public VehicleSpecialSizingsCannotContainNull(ECrash.Core.Models.Metadata.IMetadataProvider<Vehicle> metadataProvider) : 
            base(metadataProvider, "VehicleSpecialSizings") {
        }

        /// <summary>
        /// Returns the list as is; null entries inside it are what the base looks for.
        /// </summary>
        protected override IList GetValue(Vehicle target)
        {
            return target.VehicleSpecialSizings;
        }
    }

    /// <summary>
    /// Length rule for the motor carrier phone number. The inherited rule compares the returned
    /// string against the limit for the named field.
    /// </summary>
    public class MotorCarrierPhoneNumberMustBeWithinMaximumLength : ECrash.Core.Models.Validation.MaximumLengthValidationRuleBase<Vehicle>
    {
        public MotorCarrierPhoneNumberMustBeWithinMaximumLength(ECrash.Core.Models.Metadata.IMetadataProvider<Vehicle> metadataProvider) : 
            base(metadataProvider, "MotorCarrierPhoneNumber") {
        }

        protected override string? GetValue(Vehicle target)
        {
            return target.MotorCarrierPhoneNumber;
        }
    }
}
