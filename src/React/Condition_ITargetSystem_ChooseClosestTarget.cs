/*
 * Condition node with no parameters that calls ITargetSystem.ChooseClosestTarget and uses its bool
 * as the condition result.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "ITargetSystem/Condition/ChooseClosestTarget")]
			public class Condition_ITargetSystem_ChooseClosestTarget : React.Condition {
				[NonSerialized]
				private ITargetSystem itargetsystem;
				protected override bool ConditionCheck() {
					bool __result = false;
					// Called on every evaluation; whatever this method changes in the target
					// system happens as part of checking the condition.
					__result = this.itargetsystem.ChooseClosestTarget();
					return __result;
				}
				public override void OnEnable() {
					this.itargetsystem = this.Reactor.RequireComponent<ITargetSystem>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[ITargetSystem.ChooseClosestTarget]");
				}
			}
}
