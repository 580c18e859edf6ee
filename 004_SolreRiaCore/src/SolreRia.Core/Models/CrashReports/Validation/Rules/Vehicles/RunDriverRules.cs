using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
    /// <summary>
    /// Represents a composite rule whose child rules can perform validation
    /// on the <see cref="Driver"/> object of <see cref="Vehicle"/>.
    /// </summary>
    public class RunDriverRules : ChildCompositeValidationRuleBase<Vehicle, Driver>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RunDriverRules"/> class.
        /// </summary>
        /// <param name="childRules">The child rules.</param>
        public RunDriverRules(IEnumerable<IValidationRule<Driver>> childRules)
            : base(childRules)
        { }

        /// <summary>
        /// When overridden, gets the children of <typeparamref name="TParent"/>.
        /// </summary>
        /// <param name="parent">The parent object to enumerate the children of.</param>
        protected override IEnumerable<Driver> GetChildrenFromParent(Vehicle parent)
        {
            // A vehicle without a driver yields no children, so the driver rules are skipped
            // instead of being given null.
            if (parent.Driver != null)
            {
                    // At most one child is ever produced, so each driver rule runs once per
                    // vehicle.
                    yield return parent.Driver;
            }
        }
    }
}
