/*
 * Condition node that returns what the Reactor's IConfidence.LessThan reports for the configured
 * level.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IConfidence/Condition/LessThan")]
			public class Condition_IConfidence_LessThan : React.Condition {
				[ReactVar(false)]
				public int level;
				[NonSerialized]
				private IConfidence iconfidence;
				/// <summary>
				/// Evaluated fresh on every check, with no caching; this throws if OnEnable has not
				/// yet set the component.
				/// </summary>
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iconfidence.LessThan(level);
					return __result;
				}
				public override void OnEnable() {
					this.iconfidence = this.Reactor.RequireComponent<IConfidence>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IConfidence.LessThan]");
				}
			}
}
