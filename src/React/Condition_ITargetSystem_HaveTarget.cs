/*
 * Condition node that returns ITargetSystem.HaveTarget from the Reactor's component, with no
 * parameters of its own.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "ITargetSystem/Condition/HaveTarget")]
			public class Condition_ITargetSystem_HaveTarget : React.Condition {
				/// <summary>
				/// Set in OnEnable and not serialized, so a check before the node is enabled throws
				/// a NullReferenceException.
				/// </summary>
				[NonSerialized]
				private ITargetSystem itargetsystem;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.itargetsystem.HaveTarget();
					return __result;
				}
				public override void OnEnable() {
					this.itargetsystem = this.Reactor.RequireComponent<ITargetSystem>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[ITargetSystem.HaveTarget]");
				}
			}
}
