/*
 * Reports an Error when the license type is tagged Commercial but the license class is not. This
 * is the reverse of the always-commercial rule: that rule requires commercial types for some
 * classes, and this one forbids them for non-commercial classes.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class DriverLicenseTypeMustNotBeCommercialIfDriverLicenseClassIsNotCommercial : ValidationRuleBase<Driver>
    {
        public DriverLicenseTypeMustNotBeCommercialIfDriverLicenseClassIsNotCommercial(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // The check needs both a class and a type, so if either is null the rule ends without
            // a record.
            if (target.DriverLicenseClass == null)
            {
                return;
            }

            if (target.DriverLicenseType == null)
            {
                return;
            }

            // Example: a commercial type with a non-commercial class is reported; a non-commercial
            // type passes for any class.
            if (target.DriverLicenseType.IsCommercial && !target.DriverLicenseClass.IsCommercial)
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DriverLicenseType))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DriverLicenseType)} must not have the {nameof(Tags.Commercial)} tag when {nameof(target.DriverLicenseClass)} does not have the {nameof(Tags.Commercial)} tag.");
            }
        }
    }
}
