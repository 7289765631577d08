/*
 * Condition node that takes no settings, calls the Reactor's ITargetSystem.ChooseFurthestTarget
 * and returns its bool.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "ITargetSystem/Condition/ChooseFurthestTarget")]
			public class Condition_ITargetSystem_ChooseFurthestTarget : React.Condition {
				[NonSerialized]
				private ITargetSystem itargetsystem;
				protected override bool ConditionCheck() {
					bool __result = false;
					// Invoked on every evaluation, so each check repeats the call rather than
					// reusing an earlier answer.
					__result = this.itargetsystem.ChooseFurthestTarget();
					return __result;
				}
				public override void OnEnable() {
					this.itargetsystem = this.Reactor.RequireComponent<ITargetSystem>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[ITargetSystem.ChooseFurthestTarget]");
				}
			}
}
