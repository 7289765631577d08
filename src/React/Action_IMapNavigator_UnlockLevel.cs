/*
 * Action node whose task is the UnlockLevel enumerator of the Reactor's IMapNavigator, called with
 * the levelOrdinal proxy configured on the node.
 */
using React;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace React {

			[Serializable]
			[ReactNode(true, null, path = "IMapNavigator/Action/UnlockLevel")]
			public class Action_IMapNavigator_UnlockLevel : React.Action {
				[ReactVar(false)]
				public ReactVariableProxy<ReactInt> levelOrdinal;
				/// <summary>
				/// Cached by OnEnable and not serialized, so a freshly loaded node must be enabled
				/// before GetTask or the call dereferences null.
				/// </summary>
				[NonSerialized]
				private IMapNavigator imapnavigator;
				
				protected override IEnumerator<NodeResult> GetTask() {
					IEnumerator<NodeResult> __result = null;
					__result = this.imapnavigator.UnlockLevel(levelOrdinal);
					return __result;
				}
				public override void OnEnable() {
					this.imapnavigator = this.Reactor.RequireComponent<IMapNavigator>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IMapNavigator.UnlockLevel]");
				}
			}
}
