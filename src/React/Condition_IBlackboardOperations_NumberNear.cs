/*
 * Condition node that passes a ReactFloat proxy, a target value and a delta to
 * IBlackboardOperations.NumberNear and returns its answer.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/NumberNear")]
			public class Condition_IBlackboardOperations_NumberNear : React.Condition {
				[ReactVar(false)]
				public ReactVariableProxy<ReactFloat> variable;
				[ReactVar(false)]
				public float value;
				/// <summary>
				/// Third argument, after variable and value; this node does not check its sign, so
				/// a negative delta reaches NumberNear unchanged.
				/// </summary>
				[ReactVar(false)]
				public float delta;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iblackboardoperations.NumberNear(variable, value, delta);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.NumberNear]");
				}
			}
}
