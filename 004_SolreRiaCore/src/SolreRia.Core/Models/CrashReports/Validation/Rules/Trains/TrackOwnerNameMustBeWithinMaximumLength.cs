/*
 * Applies the inherited maximum-length check to TrackOwnerName. It passes the property name to the
 * base class and supplies the value through GetValue.
 */
using ECrash.Core.Models.Metadata;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.ReferenceData;

namespace SolreRia.Core.Models.CrashReports.Validation.Rules.Trains
{
  public class TrackOwnerNameMustBeWithinMaximumLength : MaximumLengthValidationRuleBase<Train>
  {
    public TrackOwnerNameMustBeWithinMaximumLength(IMetadataProvider<Train> metadataProvider) : base(metadataProvider, nameof(Train.TrackOwnerName))
    {
    }

    protected override string GetValue(Train target) => target.TrackOwnerName;
  }
}
