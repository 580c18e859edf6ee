/*
 * Reports an Error when the license class is tagged AlwaysCommercial but the license type is not
 * tagged Commercial. The check runs only when both values are set; missing values are left to
 * their own emptiness rules.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using System.Collections.Generic;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
    public class DriverLicenseTypeMustBeCommercialIfDriverLicenseClassIsAlwaysCommercial : ValidationRuleBase<Driver>
    {
        public DriverLicenseTypeMustBeCommercialIfDriverLicenseClassIsAlwaysCommercial(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
        {
        }

        protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
        {
            // Returning early on either null keeps the tag properties below from being read on a
            // missing value.
            if (target.DriverLicenseClass == null)
            {
                return;
            }

            if (target.DriverLicenseType == null)
            {
                return;
            }

            // Example: an AlwaysCommercial class with a non-commercial type is reported; a
            // commercial type, or a class without the tag, passes.
            if (!target.DriverLicenseType.IsCommercial && target.DriverLicenseClass.IsAlwaysCommercial)
            {
                report
                    .AddRecord(ValidationStatus.Error)
                    .ForRule(this)
                    .AddTarget(target, nameof(target.DriverLicenseType))
                    .Append($"{MetadataProvider.GetCodeDescription(target)}.{nameof(target.DriverLicenseType)} must have the {nameof(Tags.Commercial)} tag when {nameof(target.DriverLicenseClass)} has the {nameof(Tags.AlwaysCommercial)} tag.");
            }
        }
    }
}
