/*
 * Condition node that reports the result of the Reactor's IBlackboardOperations.FlagAreEquals,
 * comparing two ReactBool proxies that are both set on the node.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/FlagAreEquals")]
			public class Condition_IBlackboardOperations_FlagAreEquals : React.Condition {
				/// <summary>
				/// Unlike the FlagEquals node, both operands here are proxies, so the comparison is
				/// between two variables rather than a variable and a fixed bool.
				/// </summary>
				[ReactVar(false)]
				public ReactVariableProxy<ReactBool> variable;
				[ReactVar(false)]
				public ReactVariableProxy<ReactBool> value;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iblackboardoperations.FlagAreEquals(variable, value);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.FlagAreEquals]");
				}
			}
}
