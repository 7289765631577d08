/*
 * Action node that waits on the Reactor's IConfidence component by returning its WaitTillAbove
 * enumerator, built from the two values set on the node below.
 */
using React;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace React {

			[Serializable]
			[ReactNode(true, null, path = "IConfidence/Action/WaitTillAbove")]
			public class Action_IConfidence_WaitTillAbove : React.Action {
				/// <summary>
				/// Passed by value when GetTask runs, so edits made while the task is running do
				/// not reach that enumerator.
				/// </summary>
				[ReactVar(false)]
				public int level;
				[ReactVar(false)]
				public float variance;
				[NonSerialized]
				private IConfidence iconfidence;
				
				protected override IEnumerator<NodeResult> GetTask() {
					IEnumerator<NodeResult> __result = null;
					__result = this.iconfidence.WaitTillAbove(level, variance);
					return __result;
				}
				public override void OnEnable() {
					this.iconfidence = this.Reactor.RequireComponent<IConfidence>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IConfidence.WaitTillAbove]");
				}
			}
}
