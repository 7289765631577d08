/*
 * Condition node that returns IConfidence.GreaterThan for the integer level set on the node, using
 * the Reactor's IConfidence component.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IConfidence/Condition/GreaterThan")]
			public class Condition_IConfidence_GreaterThan : React.Condition {
				/// <summary>
				/// A plain int passed by value on every check; it is 0 if never set.
				/// </summary>
				[ReactVar(false)]
				public int level;
				[NonSerialized]
				private IConfidence iconfidence;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iconfidence.GreaterThan(level);
					return __result;
				}
				public override void OnEnable() {
					this.iconfidence = this.Reactor.RequireComponent<IConfidence>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IConfidence.GreaterThan]");
				}
			}
}
