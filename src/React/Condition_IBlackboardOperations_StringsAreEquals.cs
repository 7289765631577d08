/*
 * Condition node that compares two ReactString proxies via IBlackboardOperations.StringsAreEquals
 * and returns the result.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/StringsAreEquals")]
			public class Condition_IBlackboardOperations_StringsAreEquals : React.Condition {
				[ReactVar(false)]
				public ReactVariableProxy<ReactString> variable;
				/// <summary>
				/// The second operand is a proxy, not text; to compare against fixed text, the
				/// StringEquals node takes a plain string instead.
				/// </summary>
				[ReactVar(false)]
				public ReactVariableProxy<ReactString> value;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				protected override bool ConditionCheck() {
					bool __result = false;
					// Both proxies go over as objects; this node reads neither string itself.
					__result = this.iblackboardoperations.StringsAreEquals(variable, value);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.StringsAreEquals]");
				}
			}
}
