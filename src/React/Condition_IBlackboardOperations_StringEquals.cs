/*
 * Condition node that passes a ReactString proxy and a literal string to
 * IBlackboardOperations.StringEquals and returns its answer.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/StringEquals")]
			public class Condition_IBlackboardOperations_StringEquals : React.Condition {
				[ReactVar(false)]
				public ReactVariableProxy<ReactString> variable;
				/// <summary>
				/// Passed to StringEquals as-is; this node does no null or empty check of its own,
				/// so whatever text is stored here is what gets compared.
				/// </summary>
				[ReactVar(false)]
				public string value;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iblackboardoperations.StringEquals(variable, value);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.StringEquals]");
				}
			}
}
