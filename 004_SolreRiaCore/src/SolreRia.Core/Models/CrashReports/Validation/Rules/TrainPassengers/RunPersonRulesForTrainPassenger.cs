using System.Collections.Generic;
using ECrash.Core.Models.Validation;
using SolreRia.Core.Models.CrashReports.Validation.Rules.People;


namespace SolreRia.Core.Models.CrashReports.Validation.Rules.TrainPassengers
{
    /// <summary>
    /// Runs the person validation rules for a train passenger. Check the Person rules for descriptions of how these rules work.
    /// </summary>
    public class RunPersonRulesForTrainPassenger : ChildCompositeValidationRuleBase<TrainPassenger, Person>
    {
        ///<summary>
        ///The constructor.
        ///</summary>
        ///<param name="childRules"> An <see cref="IEnumerable{T}"/> of rules for a <see cref="Person"/>. </param>
        public RunPersonRulesForTrainPassenger(IEnumerable<IValidationRule<Person>> childRules)
            : base(childRules)
        {
        }

        ///<inheritdoc/>
        protected override IEnumerable<Person> GetChildrenFromParent(TrainPassenger parent)
        {
            // The passenger is itself the single Person checked, so every child rule runs exactly
            // once against this same object and never against an empty set.
            yield return parent;
        }
    }
}
