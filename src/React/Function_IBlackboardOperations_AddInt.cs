/*
 * Function node that, when executed, calls IBlackboardOperations.AddInt with a ReactInt proxy and
 * a fixed int, and returns nothing.
 */
using React;
using System;
using UnityEngine;

namespace React {
			[Serializable]
			[ReactNode(true, null, path = "IBlackboardOperations/Function/AddInt")]
			public class Function_IBlackboardOperations_AddInt : React.Function {
				[ReactVar(false)]
				public ReactVariableProxy<ReactInt> variable;
				[ReactVar(false)]
				public int value;
				[NonSerialized]
				private IBlackboardOperations iblackboardoperations;
				/// <summary>
				/// Each execution calls AddInt again, so running the node twice makes two calls
				/// with the same value.
				/// </summary>
				protected override void ExecuteFunction() {
					this.iblackboardoperations.AddInt(variable, value);
				}
				public override void OnEnable() {
					this.iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
				}
				public override string ToString() {
					return base.ToString() + " " + string.Format("[IBlackboardOperations.AddInt]");
				}
			}
}
