/*
 * Condition node that returns IBlackboardOperations.NumberLessThanOrEqualTo for a ReactFloat proxy
 * and a fixed float, using the component the Reactor supplies when the node is enabled.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/NumberLessThanOrEqualTo")]
			public class Condition_IBlackboardOperations_NumberLessThanOrEqualTo : React.Condition {
				[ReactVar(false)]
				public ReactVariableProxy<ReactFloat> variable;
				[ReactVar(false)]
				public float value;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				/// <summary>
				/// Nothing is cached between evaluations, so every check calls the component again
				/// with the current field values.
				/// </summary>
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iblackboardoperations.NumberLessThanOrEqualTo(variable, value);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.NumberLessThanOrEqualTo]");
				}
			}
}
