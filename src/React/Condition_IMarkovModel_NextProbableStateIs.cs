/*
 * Condition node that passes a StateSpace key to the Reactor's IMarkovModel.NextProbableStateIs
 * and returns its answer.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IMarkovModel/Condition/NextProbableStateIs")]
			public class Condition_IMarkovModel_NextProbableStateIs : React.Condition {
				/// <summary>
				/// Serialized with the node and passed unchanged on every check.
				/// </summary>
				[ReactVar(false)]
				public StateSpace key;
				/// <summary>
				/// Not serialized; it is set by OnEnable, which must run before any check.
				/// </summary>
				[NonSerialized]
				private IMarkovModel imarkovmodel;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.imarkovmodel.NextProbableStateIs(key);
					return __result;
				}
				public override void OnEnable() {
					this.imarkovmodel = this.Reactor.RequireComponent<IMarkovModel>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IMarkovModel.NextProbableStateIs]");
				}
			}
}
