/*
 * Condition node that evaluates IBlackboardOperations.NumberLessThan with a ReactFloat proxy and a
 * literal float and returns the result unchanged.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/NumberLessThan")]
			public class Condition_IBlackboardOperations_NumberLessThan : React.Condition {
				[ReactVar(false)]
				public ReactVariableProxy<ReactFloat> variable;
				/// <summary>
				/// Serialized with the node, unlike the cached component below; a node that is
				/// never edited passes 0, and each check passes the field's current value.
				/// </summary>
				[ReactVar(false)]
				public float value;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iblackboardoperations.NumberLessThan(variable, value);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.NumberLessThan]");
				}
			}
}
