/*
 * Condition node that calls ITargetSystem.FindTargets with a tag and a range set on the node and
 * returns its result.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "ITargetSystem/Condition/FindTargets")]
			public class Condition_ITargetSystem_FindTargets : React.Condition {
				/// <summary>
				/// Passed as-is; this node does not check for null or empty text before FindTargets
				/// receives it.
				/// </summary>
				[ReactVar(false)]
				public string tag;
				[ReactVar(false)]
				public float range;
				[NonSerialized]
				private ITargetSystem itargetsystem;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.itargetsystem.FindTargets(tag, range);
					return __result;
				}
				public override void OnEnable() {
					this.itargetsystem = this.Reactor.RequireComponent<ITargetSystem>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[ITargetSystem.FindTargets]");
				}
			}
}
