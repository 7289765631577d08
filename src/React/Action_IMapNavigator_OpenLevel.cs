/*
 * Action node that forwards levelOrdinal to the Reactor's IMapNavigator and returns the OpenLevel
 * enumerator it produces as this node's task.
 */
using React;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace React {

			[Serializable]
			[ReactNode(true, null, path = "IMapNavigator/Action/OpenLevel")]
			public class Action_IMapNavigator_OpenLevel : React.Action {
				/// <summary>
				/// Passed to OpenLevel as the proxy object itself; this node never reads the
				/// integer it wraps.
				/// </summary>
				[ReactVar(false)]
				public ReactVariableProxy<ReactInt> levelOrdinal;
				[NonSerialized]
				private IMapNavigator imapnavigator;
				
				protected override IEnumerator<NodeResult> GetTask() {
					IEnumerator<NodeResult> __result = null;
					__result = this.imapnavigator.OpenLevel(levelOrdinal);
					return __result;
				}
				public override void OnEnable() {
					this.imapnavigator = this.Reactor.RequireComponent<IMapNavigator>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IMapNavigator.OpenLevel]");
				}
			}
}
