/*
 * Condition node that compares two ReactFloat proxies through
 * IBlackboardOperations.NumbersAreEquals and returns the result.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/NumbersAreEquals")]
			public class Condition_IBlackboardOperations_NumbersAreEquals : React.Condition {
				[ReactVar(false)]
				public ReactVariableProxy<ReactFloat> variable;
				/// <summary>
				/// This is a second variable proxy, not a literal; the NumberEquals node is the
				/// variant that takes a fixed float.
				/// </summary>
				[ReactVar(false)]
				public ReactVariableProxy<ReactFloat> value;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				protected override bool ConditionCheck() {
					bool __result = false;
					// Both proxies are handed over as objects; this node reads neither value
					// itself.
					__result = this.iblackboardoperations.NumbersAreEquals(variable, value);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.NumbersAreEquals]");
				}
			}
}
