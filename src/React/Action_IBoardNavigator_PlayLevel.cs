/*
 * Action node that resolves the Reactor's IBoardNavigator on enable and, when run, returns that
 * component's PlayLevel enumerator as its task without stepping it itself.
 */
using React;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace React {

			[Serializable]
			[ReactNode(true, null, path = "IBoardNavigator/Action/PlayLevel")]
			public class Action_IBoardNavigator_PlayLevel : React.Action {
				/// <summary>
				/// Excluded from serialization, so it stays null until OnEnable runs; calling
				/// GetTask before then would throw.
				/// </summary>
				[NonSerialized]
				private IBoardNavigator iboardnavigator;
				
				protected override IEnumerator<NodeResult> GetTask() {
					IEnumerator<NodeResult> __result = null;
					__result = this.iboardnavigator.PlayLevel();
					return __result;
				}
				public override void OnEnable() {
					this.iboardnavigator = this.Reactor.RequireComponent<IBoardNavigator>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBoardNavigator.PlayLevel]");
				}
			}
}
