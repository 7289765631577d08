/*
 * Condition node that returns the result of the Reactor's ITargetSystem.ChooseRandomTarget, which
 * it calls on each check.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "ITargetSystem/Condition/ChooseRandomTarget")]
			public class Condition_ITargetSystem_ChooseRandomTarget : React.Condition {
				/// <summary>
				/// The only state the node holds; it is not serialized and is filled by OnEnable,
				/// so a check before the node is enabled throws.
				/// </summary>
				[NonSerialized]
				private ITargetSystem itargetsystem;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.itargetsystem.ChooseRandomTarget();
					return __result;
				}
				public override void OnEnable() {
					this.itargetsystem = this.Reactor.RequireComponent<ITargetSystem>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[ITargetSystem.ChooseRandomTarget]");
				}
			}
}
