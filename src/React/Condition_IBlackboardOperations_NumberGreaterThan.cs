/*
 * Condition node that passes a ReactFloat proxy and a fixed float to
 * IBlackboardOperations.NumberGreaterThan and returns its answer.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/NumberGreaterThan")]
			public class Condition_IBlackboardOperations_NumberGreaterThan : React.Condition {
				[ReactVar(false)]
				public ReactVariableProxy<ReactFloat> variable;
				/// <summary>
				/// The threshold is a literal set on the node, so it cannot follow another variable
				/// at run time; it is 0 if never set.
				/// </summary>
				[ReactVar(false)]
				public float value;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iblackboardoperations.NumberGreaterThan(variable, value);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.NumberGreaterThan]");
				}
			}
}
