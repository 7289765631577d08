/*
 * Condition node that returns ITargetSystem.CanSeeTarget for the range set on the node, resolving
 * the ITargetSystem from the Reactor when enabled.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "ITargetSystem/Condition/CanSeeTarget")]
			public class Condition_ITargetSystem_CanSeeTarget : React.Condition {
				/// <summary>
				/// Passed as-is on each check with no clamping; zero or negative ranges reach
				/// CanSeeTarget unchanged.
				/// </summary>
				[ReactVar(false)]
				public float range;
				[NonSerialized]
				private ITargetSystem itargetsystem;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.itargetsystem.CanSeeTarget(range);
					return __result;
				}
				public override void OnEnable() {
					this.itargetsystem = this.Reactor.RequireComponent<ITargetSystem>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[ITargetSystem.CanSeeTarget]");
				}
			}
}
