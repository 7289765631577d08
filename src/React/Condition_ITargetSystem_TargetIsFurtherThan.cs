/*
 * Condition node that returns ITargetSystem.TargetIsFurtherThan for the configured distance, using
 * the component found on the Reactor when the node is enabled.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "ITargetSystem/Condition/TargetIsFurtherThan")]
			public class Condition_ITargetSystem_TargetIsFurtherThan : React.Condition {
				[ReactVar(false)]
				public float distance;
				[NonSerialized]
				private ITargetSystem itargetsystem;
				/// <summary>
				/// No result is kept between checks; each evaluation calls TargetIsFurtherThan
				/// again with the current distance field.
				/// </summary>
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.itargetsystem.TargetIsFurtherThan(distance);
					return __result;
				}
				public override void OnEnable() {
					this.itargetsystem = this.Reactor.RequireComponent<ITargetSystem>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[ITargetSystem.TargetIsFurtherThan]");
				}
			}
}
