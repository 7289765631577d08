/*
 * Condition node that returns IBlackboardOperations.NumberGreaterThanOrEqualTo for a ReactFloat
 * proxy and a fixed float, with the same fields as the NumberGreaterThan node.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/NumberGreaterThanOrEqualTo")]
			public class Condition_IBlackboardOperations_NumberGreaterThanOrEqualTo : React.Condition {
				[ReactVar(false)]
				public ReactVariableProxy<ReactFloat> variable;
				[ReactVar(false)]
				public float value;
				/// <summary>
				/// Not serialized; OnEnable fills it from the Reactor, and ConditionCheck relies on
				/// that having happened, otherwise it throws a NullReferenceException.
				/// </summary>
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iblackboardoperations.NumberGreaterThanOrEqualTo(variable, value);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.NumberGreaterThanOrEqualTo]");
				}
			}
}
