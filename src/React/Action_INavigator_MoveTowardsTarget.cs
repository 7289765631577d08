/*
 * Action node that returns the Reactor's INavigator.MoveTowardsTarget enumerator, built with
 * arrivalThreshold, as its task.
 */
using React;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace React {

			[Serializable]
			[ReactNode(true, null, path = "INavigator/Action/MoveTowardsTarget")]
			public class Action_INavigator_MoveTowardsTarget : React.Action {
				/// <summary>
				/// Copied into the call each time GetTask runs; this node applies no range check,
				/// so zero or negative values reach MoveTowardsTarget unchanged.
				/// </summary>
				[ReactVar(false)]
				public float arrivalThreshold;
				[NonSerialized]
				private INavigator inavigator;
				
				protected override IEnumerator<NodeResult> GetTask() {
					IEnumerator<NodeResult> __result = null;
					__result = this.inavigator.MoveTowardsTarget(arrivalThreshold);
					return __result;
				}
				public override void OnEnable() {
					this.inavigator = this.Reactor.RequireComponent<INavigator>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[INavigator.MoveTowardsTarget]");
				}
			}
}
