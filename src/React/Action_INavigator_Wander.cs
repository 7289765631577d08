/*
 * Action node that returns the Wander enumerator of the Reactor's INavigator, called with
 * maxDistance, as this node's task.
 */
using React;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace React {

			[Serializable]
			[ReactNode(true, null, path = "INavigator/Action/Wander")]
			public class Action_INavigator_Wander : React.Action {
				/// <summary>
				/// Passed as-is with no clamping here, so any float, including zero or negative,
				/// goes straight to Wander.
				/// </summary>
				[ReactVar(false)]
				public float maxDistance;
				[NonSerialized]
				private INavigator inavigator;
				
				protected override IEnumerator<NodeResult> GetTask() {
					IEnumerator<NodeResult> __result = null;
					__result = this.inavigator.Wander(maxDistance);
					return __result;
				}
				public override void OnEnable() {
					this.inavigator = this.Reactor.RequireComponent<INavigator>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[INavigator.Wander]");
				}
			}
}
