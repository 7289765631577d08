/*
 * Action node that runs the Reactor's ISceneNavigator.LoadScene for the configured SceneTypeEnum
 * value by returning the enumerator that call produces.
 */
using React;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace React {

			[Serializable]
			[ReactNode(true, null, path = "ISceneNavigator/Action/LoadScene")]
			public class Action_ISceneNavigator_LoadScene : React.Action {
				[ReactVar(false)]
				public SceneTypeEnum sceneEnum;
				[NonSerialized]
				private ISceneNavigator iscenenavigator;
				
				/// <summary>
				/// LoadScene is called again on every call here, rather than an earlier enumerator
				/// being reused, so each run of the node gets its own.
				/// </summary>
				protected override IEnumerator<NodeResult> GetTask() {
					IEnumerator<NodeResult> __result = null;
					__result = this.iscenenavigator.LoadScene(sceneEnum);
					return __result;
				}
				public override void OnEnable() {
					this.iscenenavigator = this.Reactor.RequireComponent<ISceneNavigator>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[ISceneNavigator.LoadScene]");
				}
			}
}
