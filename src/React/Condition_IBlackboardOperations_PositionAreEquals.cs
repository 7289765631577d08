/*
 * Condition node that returns IBlackboardOperations.PositionAreEquals for two ReactVector3
 * proxies, resolving the component from the Reactor when the node is enabled.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/PositionAreEquals")]
			public class Condition_IBlackboardOperations_PositionAreEquals : React.Condition {
				[ReactVar(false)]
				public ReactVariableProxy<ReactVector3> variable;
				/// <summary>
				/// A proxy, like variable, so both sides of the comparison come from variables; the
				/// PositionEquals node is the form that takes a fixed Vector3.
				/// </summary>
				[ReactVar(false)]
				public ReactVariableProxy<ReactVector3> value;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iblackboardoperations.PositionAreEquals(variable, value);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.PositionAreEquals]");
				}
			}
}
