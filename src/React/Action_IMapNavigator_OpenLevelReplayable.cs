/*
 * Action node that calls IMapNavigator.OpenLevelReplayable instead of OpenLevel; it looks up the
 * Reactor's component on enable and returns the resulting enumerator as this node's task.
 */
using React;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace React {

			[Serializable]
			[ReactNode(true, null, path = "IMapNavigator/Action/OpenLevelReplayable")]
			public class Action_IMapNavigator_OpenLevelReplayable : React.Action {
				/// <summary>
				/// Handed over as the proxy rather than as a number; this node does not read or
				/// check the integer it wraps.
				/// </summary>
				[ReactVar(false)]
				public ReactVariableProxy<ReactInt> levelOrdinal;
				[NonSerialized]
				private IMapNavigator imapnavigator;
				
				protected override IEnumerator<NodeResult> GetTask() {
					IEnumerator<NodeResult> __result = null;
					__result = this.imapnavigator.OpenLevelReplayable(levelOrdinal);
					return __result;
				}
				public override void OnEnable() {
					this.imapnavigator = this.Reactor.RequireComponent<IMapNavigator>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IMapNavigator.OpenLevelReplayable]");
				}
			}
}
