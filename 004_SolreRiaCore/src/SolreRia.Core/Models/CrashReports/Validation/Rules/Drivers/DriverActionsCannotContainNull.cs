/*
 * Reports null entries in the driver's DriverActions list. The base class works on the non-generic
 * IList that GetValue returns, so the property must be a type that implements IList.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class DriverActionsCannotContainNull
        : ListCannotContainNullValidationRuleBase<Driver>
	{
        public DriverActionsCannotContainNull(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider, nameof(Driver.DriverActions))
        {
        }

        protected override IList GetValue(Driver target)
        {
            return target.DriverActions;
        }
    }
}
