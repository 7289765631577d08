/*
 * Condition node that returns ISceneNavigator.CurrentSceneEquals for the SceneTypeEnum value set
 * on the node.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "ISceneNavigator/Condition/CurrentSceneEquals")]
			public class Condition_ISceneNavigator_CurrentSceneEquals : React.Condition {
				/// <summary>
				/// An enum field serialized with the node; an unedited node passes the enum's zero
				/// value.
				/// </summary>
				[ReactVar(false)]
				public SceneTypeEnum scene;
				[NonSerialized]
				private ISceneNavigator iscenenavigator;
				protected override bool ConditionCheck() {
					bool __result = false;
					__result = this.iscenenavigator.CurrentSceneEquals(scene);
					return __result;
				}
				public override void OnEnable() {
					this.iscenenavigator = this.Reactor.RequireComponent<ISceneNavigator>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[ISceneNavigator.CurrentSceneEquals]");
				}
			}
}
