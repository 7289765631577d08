/*
 * Condition node that returns what IBlackboardOperations.FlagEquals reports for the variable proxy
 * against a fixed bool entered on the node.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/FlagEquals")]
			public class Condition_IBlackboardOperations_FlagEquals : React.Condition {
				[ReactVar(false)]
				public ReactVariableProxy<ReactBool> variable;
				/// <summary>
				/// A literal, not a proxy, so it is fixed when the graph is authored; a node whose
				/// value is never set passes false, the default for bool.
				/// </summary>
				[ReactVar(false)]
				public bool value;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iblackboardoperations.FlagEquals(variable, value);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.FlagEquals]");
				}
			}
}
