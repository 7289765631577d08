/*
 * Condition node that checks a ReactFloat proxy against a literal float through
 * IBlackboardOperations.NumberEquals and returns that result.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/NumberEquals")]
			public class Condition_IBlackboardOperations_NumberEquals : React.Condition {
				[ReactVar(false)]
				public ReactVariableProxy<ReactFloat> variable;
				/// <summary>
				/// Fixed per node; NumberEquals decides how exact the comparison is, while the
				/// NumberNear node passes an explicit delta alongside the value.
				/// </summary>
				[ReactVar(false)]
				public float value;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iblackboardoperations.NumberEquals(variable, value);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.NumberEquals]");
				}
			}
}
