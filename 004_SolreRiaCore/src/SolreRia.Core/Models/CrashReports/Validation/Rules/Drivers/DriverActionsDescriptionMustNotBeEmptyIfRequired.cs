/*
 * When at least one selected driver action has the RequiresDescription flag, a null, empty or
 * whitespace description yields a Required record on DriverActionsDescription.
 */
using System.Collections.Generic;
using System.Linq;
using ECrash.Core.Models.Document;
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Drivers
{
	public class DriverActionsDescriptionMustNotBeEmptyIfRequired : ValidationRuleBase<Driver> 
	{
		

		public DriverActionsDescriptionMustNotBeEmptyIfRequired(IMetadataProvider<Driver> metadataProvider) : base(metadataProvider)
		{

			
		}

		protected override void ValidateCore(Driver target, ValidationReport report, IDictionary<string, object> context)
		{
			// A single flagged action among several is enough to require the text; an empty list
			// never does.
			if (!target.DriverActions.Any((DriverAction x) => { return x.RequiresDescription; }))  {
				return;
			}

			// With actions [A, B] where only B needs text, a description of "  " still fails
			// because whitespace counts as missing.
			if (string.IsNullOrWhiteSpace(target.DriverActionsDescription)) {
				report.AddRecord(ValidationStatus.Required)
					.ForRule(this)
					.AddTarget(target, "DriverActionsDescription")
					.Append(string.Format("You must describe the other actions performed by {0}.", base.MetadataProvider.GetHumanReadableDescription(target)));
			}
			
		}
	}
}
