/*
 * Condition node that returns ITargetSystem.TargetIsCloserThan for the distance set on the node.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "ITargetSystem/Condition/TargetIsCloserThan")]
			public class Condition_ITargetSystem_TargetIsCloserThan : React.Condition {
				/// <summary>
				/// A plain float passed by value on each check; it is 0 if never set and is not
				/// clamped here, so negatives reach the call unchanged.
				/// </summary>
				[ReactVar(false)]
				public float distance;
				[NonSerialized]
				private ITargetSystem itargetsystem;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.itargetsystem.TargetIsCloserThan(distance);
					return __result;
				}
				public override void OnEnable() {
					this.itargetsystem = this.Reactor.RequireComponent<ITargetSystem>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[ITargetSystem.TargetIsCloserThan]");
				}
			}
}
