/*
 * Condition node that calls INeuralNetwork.OutputNear with an output index, a target value and
 * maxDelta, and returns its result.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "INeuralNetwork/Condition/OutputNear")]
			public class Condition_INeuralNetwork_OutputNear : React.Condition {
				/// <summary>
				/// Passed straight through; this node does no bounds check, so range checking of
				/// the index, if any, is up to OutputNear.
				/// </summary>
				[ReactVar(false)]
				public int index;
				[ReactVar(false)]
				public float value;
				[ReactVar(false)]
				public float maxDelta;
				[NonSerialized]
				private INeuralNetwork ineuralnetwork;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.ineuralnetwork.OutputNear(index, value, maxDelta);
					return __result;
				}
				public override void OnEnable() {
					this.ineuralnetwork = this.Reactor.RequireComponent<INeuralNetwork>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[INeuralNetwork.OutputNear]");
				}
			}
}
