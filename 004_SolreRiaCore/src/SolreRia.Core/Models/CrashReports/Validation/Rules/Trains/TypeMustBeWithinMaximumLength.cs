/*
 * Applies the inherited maximum-length check to the Type string, naming the property for the base
 * class and returning its value from GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
  public class TypeMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
  {
    public TypeMustBeWithinMaximumLength(IMetadataProvider<Train> metadataProvider) : base(metadataProvider, nameof(Train.Type))
    {
    }

    protected override string GetValue(Train target) => target.Type;
  }
}
