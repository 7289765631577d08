/*
 * Condition node whose result is whatever IBlackboardOperations.GetFlag returns for one ReactBool
 * proxy; the component is found on the Reactor when the node is enabled.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Condition/GetFlag")]
			public class Condition_IBlackboardOperations_GetFlag : React.Condition {
				[ReactVar(false)]
				public ReactVariableProxy<ReactBool> variable;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				protected override bool ConditionCheck() {
					bool __result = false;
					// The false assigned above is always overwritten here, so the returned value
					// comes entirely from GetFlag.
					__result = this.iblackboardoperations.GetFlag(variable);
					return __result;
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.GetFlag]");
				}
			}
}
