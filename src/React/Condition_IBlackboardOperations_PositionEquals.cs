/*
 * Condition node that passes a ReactVector3 proxy and a literal Vector3 to
 * IBlackboardOperations.PositionEquals and returns the result.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/PositionEquals")]
			public class Condition_IBlackboardOperations_PositionEquals : React.Condition {
				[ReactVar(false)]
				public ReactVariableProxy<ReactVector3> variable;
				/// <summary>
				/// A UnityEngine.Vector3 struct set on the node; if it is never edited it is
				/// Vector3.zero, the default for the struct, and it is passed by value on every
				/// check.
				/// </summary>
				[ReactVar(false)]
				public UnityEngine.Vector3 value;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iblackboardoperations.PositionEquals(variable, value);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.PositionEquals]");
				}
			}
}
