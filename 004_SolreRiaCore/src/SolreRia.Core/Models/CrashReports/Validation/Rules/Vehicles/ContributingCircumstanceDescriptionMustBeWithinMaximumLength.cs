/*
 * Feeds ContributingCircumstanceDescription into MaximumLengthValidationRuleBase: the constructor
 * passes the field's name and GetValue returns its current value, which may be null.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Vehicles
{
	public class ContributingCircumstanceDescriptionMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Vehicle>
	{
		public ContributingCircumstanceDescriptionMustBeWithinMaximumLength(IMetadataProvider<Vehicle> metadataProvider) : base(metadataProvider, nameof(Vehicle.ContributingCircumstanceDescription))
		{
		}

		protected override string GetValue(Vehicle target)
		{
			return target.ContributingCircumstanceDescription;
		}
	}
}
