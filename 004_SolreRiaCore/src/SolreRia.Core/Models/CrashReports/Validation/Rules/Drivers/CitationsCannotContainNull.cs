/*
 * Reports a driver whose Citations list contains a null entry. The base class does the scan; this
 * subclass passes the property name and returns the list to scan.
 */
namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    using System.Collections;
    using ECrash.Core.Models.Metadata;
    using ECrash.Core.Models.Validation;

    public class CitationsCannotContainNull
        : ListCannotContainNullValidationRuleBase<Driver>
	{
        public CitationsCannotContainNull(IMetadataProvider<Driver> metadataProvider)
            : base(metadataProvider, nameof(Driver.Citations))
        {
        }

        protected override IList GetValue(Driver target)
        {
            return target.Citations;
        }
    }
}
