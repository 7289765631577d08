/*
 * Wraps methods of component interfaces as serializable React nodes, one class per method, each
 * placed under a menu-style path by its ReactNode attribute. Function_ classes derive from
 * Function and perform a call in ExecuteFunction. If_ classes derive from IfBase and return the
 * call's bool from ConditionCheck. Every node keeps its call arguments in public ReactVar fields
 * and holds a NonSerialized reference to the component, which OnEnable fetches through
 * Reactor.RequireComponent. OnEnable therefore has to run before a node executes or checks.
 * ToString appends a bracketed interface-and-method tag to the base text.
 */
namespace React {
	/// <summary>
	/// The path is built from the interface name, the node kind (Function or If) and the method
	/// name. Every class below follows this scheme, and all of them pass optional true and a null
	/// desc.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/Function/AddNumber")]
	public class Function_IBlackboardOperations_AddNumber : global::Function {
		#pragma warning disable 649		// Field never assigned to

		/// <summary>
		/// The blackboard entry to change. It is typed as a ReactVariableProxy of ReactFloat rather
		/// than a raw float, and it is handed to AddNumber as the proxy itself. How the proxy is
		/// resolved is left to IBlackboardOperations.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactFloat> variable;

		[ReactVar(required: false, def: null)]
		public float value;

		/// <summary>
		/// NonSerialized keeps the component reference out of saved data. After loading it starts
		/// as null and stays null until OnEnable assigns it.
		/// </summary>
		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		/// <summary>
		/// Forwards both fields in declaration order, variable first and then value. Any result or
		/// side effect comes from the component, and the node adds no checks of its own.
		/// </summary>
		protected override void ExecuteFunction() {
			iblackboardoperations.AddNumber(variable, value);
		}

		/// <summary>
		/// This is the only place the cached field is assigned, so ExecuteFunction depends on
		/// OnEnable having run first. The lookup is repeated on every enable rather than kept from
		/// an earlier one.
		/// </summary>
		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		/// <summary>
		/// With a base text of "Node", the result is "Node [IBlackboardOperations.AddNumber]". The
		/// verbatim format string has no placeholders or braces, so string.Format returns it
		/// unchanged.
		/// </summary>
		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.AddNumber]");
		}
	}

	/// <summary>
	/// Same shape as the AddNumber node, but it forwards to MultiplyNumber. The target is again a
	/// ReactFloat proxy and the operand is a float.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/Function/MultiplyNumber")]
	public class Function_IBlackboardOperations_MultiplyNumber : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactFloat> variable;

		/// <summary>
		/// The operand passed to MultiplyNumber. An unset node passes 0 here, not 1.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public float value;

		/// <summary>
		/// Filled only by OnEnable below and dropped from serialization, like every component
		/// reference in this file.
		/// </summary>
		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		/// <summary>
		/// Passes the proxy and the operand unchanged. What multiplying a missing or unset entry
		/// does is decided by the component.
		/// </summary>
		protected override void ExecuteFunction() {
			iblackboardoperations.MultiplyNumber(variable, value);
		}

		public override void OnEnable() {
			// RequireComponent is asked for the interface type, so any component on the Reactor
			// that implements IBlackboardOperations can serve.
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.MultiplyNumber]");
		}
	}

	/// <summary>
	/// The boolean counterpart of the Set nodes. The proxy wraps ReactBool and the value is a plain
	/// bool.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/Function/SetFlag")]
	public class Function_IBlackboardOperations_SetFlag : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactBool> variable;

		/// <summary>
		/// A bool field defaults to false, so an unset SetFlag node writes false.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public bool value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		/// <summary>
		/// Forwards the proxy and the bool to SetFlag without reading the entry first.
		/// </summary>
		protected override void ExecuteFunction() {
			iblackboardoperations.SetFlag(variable, value);
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.SetFlag]");
		}
	}

	/// <summary>
	/// The integer counterpart. The proxy wraps ReactInt and the value is an int, which is 0 when
	/// unset.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/Function/SetInt")]
	public class Function_IBlackboardOperations_SetInt : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactInt> variable;

		[ReactVar(required: false, def: null)]
		public int value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		/// <summary>
		/// Passes the int as is. Any range limits on the stored value are the component's concern,
		/// not this node's.
		/// </summary>
		protected override void ExecuteFunction() {
			iblackboardoperations.SetInt(variable, value);
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.SetInt]");
		}
	}

	/// <summary>
	/// The float setter. Unlike AddNumber and MultiplyNumber it passes a replacement value rather
	/// than an operand for the current one.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/Function/SetNumber")]
	public class Function_IBlackboardOperations_SetNumber : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactFloat> variable;

		/// <summary>
		/// Defaults to 0.0f when never assigned.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public float value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override void ExecuteFunction() {
			iblackboardoperations.SetNumber(variable, value);
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.SetNumber]");
		}
	}

	/// <summary>
	/// The position setter. The proxy wraps ReactVector3 and the value is a UnityEngine.Vector3.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/Function/SetPosition")]
	public class Function_IBlackboardOperations_SetPosition : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactVector3> variable;

		/// <summary>
		/// Vector3 is a struct, so an unset field is the zero vector (0, 0, 0) rather than null.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public UnityEngine.Vector3 value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		/// <summary>
		/// Copies the struct into the call. Later edits to the field do not affect a call that has
		/// already been made.
		/// </summary>
		protected override void ExecuteFunction() {
			iblackboardoperations.SetPosition(variable, value);
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.SetPosition]");
		}
	}

	/// <summary>
	/// The text setter. The proxy wraps ReactString and the value is a string.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/Function/SetString")]
	public class Function_IBlackboardOperations_SetString : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactString> variable;

		/// <summary>
		/// Unlike the value-type fields of the other Set nodes, this is a reference type. Any
		/// handling of null or empty text belongs to SetString in the component.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public string value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override void ExecuteFunction() {
			iblackboardoperations.SetString(variable, value);
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.SetString]");
		}
	}

	/// <summary>
	/// An IConfidence node with no ReactVar fields. Every run makes the same parameterless call,
	/// and only the component's own state changes.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IConfidence/Function/Decrease")]
	public class Function_IConfidence_Decrease : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[global::System.NonSerialized]
		private IConfidence iconfidence;

		protected override void ExecuteFunction() {
			// Calls Decrease with nothing to configure per node. The step size, if any, lives in
			// the component.
			iconfidence.Decrease();
		}

		public override void OnEnable() {
			iconfidence = this.Reactor.RequireComponent<IConfidence>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IConfidence.Decrease]");
		}
	}

	/// <summary>
	/// Same parameterless shape as Decrease, but it calls Double on the IConfidence component.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IConfidence/Function/Double")]
	public class Function_IConfidence_Double : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[global::System.NonSerialized]
		private IConfidence iconfidence;

		protected override void ExecuteFunction() {
			// The result depends only on the component's current state, because no argument is
			// passed.
			iconfidence.Double();
		}

		public override void OnEnable() {
			iconfidence = this.Reactor.RequireComponent<IConfidence>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IConfidence.Double]");
		}
	}

	/// <summary>
	/// The parameterless call to Halve. It pairs in shape with the Double node above.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IConfidence/Function/Halve")]
	public class Function_IConfidence_Halve : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[global::System.NonSerialized]
		private IConfidence iconfidence;

		protected override void ExecuteFunction() {
			iconfidence.Halve();
		}

		public override void OnEnable() {
			iconfidence = this.Reactor.RequireComponent<IConfidence>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IConfidence.Halve]");
		}
	}

	/// <summary>
	/// The parameterless call to Increase. It pairs in shape with the Decrease node.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IConfidence/Function/Increase")]
	public class Function_IConfidence_Increase : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[global::System.NonSerialized]
		private IConfidence iconfidence;

		protected override void ExecuteFunction() {
			iconfidence.Increase();
		}

		public override void OnEnable() {
			iconfidence = this.Reactor.RequireComponent<IConfidence>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IConfidence.Increase]");
		}
	}

	/// <summary>
	/// An IMapNavigator node whose single int field is passed as the argument of
	/// SetInitialLevelOrdinal.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IMapNavigator/Function/SetInitialLevelOrdinal")]
	public class Function_IMapNavigator_SetInitialLevelOrdinal : global::Function {
		#pragma warning disable 649		// Field never assigned to

		/// <summary>
		/// Passed unchanged as the ordinal argument. An unset field passes 0.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public int editorOverrideInitialOrdinal;

		[global::System.NonSerialized]
		private IMapNavigator imapnavigator;

		protected override void ExecuteFunction() {
			// Nothing here checks the ordinal against a level count. Any bounds check is up to
			// IMapNavigator.
			imapnavigator.SetInitialLevelOrdinal(editorOverrideInitialOrdinal);
		}

		public override void OnEnable() {
			imapnavigator = this.Reactor.RequireComponent<IMapNavigator>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IMapNavigator.SetInitialLevelOrdinal]");
		}
	}

	/// <summary>
	/// Forwards to SetLevelCount. Note that the field is named editorOverrideMaxOrdinal while the
	/// method is named SetLevelCount; the int goes through unchanged either way.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IMapNavigator/Function/SetLevelCount")]
	public class Function_IMapNavigator_SetLevelCount : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public int editorOverrideMaxOrdinal;

		[global::System.NonSerialized]
		private IMapNavigator imapnavigator;

		protected override void ExecuteFunction() {
			// An unset node passes 0 as the count.
			imapnavigator.SetLevelCount(editorOverrideMaxOrdinal);
		}

		public override void OnEnable() {
			imapnavigator = this.Reactor.RequireComponent<IMapNavigator>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IMapNavigator.SetLevelCount]");
		}
	}

	/// <summary>
	/// An IMarkovModel node with no arguments that calls Clear on the model.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IMarkovModel/Function/Clear")]
	public class Function_IMarkovModel_Clear : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[global::System.NonSerialized]
		private IMarkovModel imarkovmodel;

		protected override void ExecuteFunction() {
			imarkovmodel.Clear();
		}

		public override void OnEnable() {
			imarkovmodel = this.Reactor.RequireComponent<IMarkovModel>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IMarkovModel.Clear]");
		}
	}

	/// <summary>
	/// Pushes one StateSpace value, taken from the serialized field, into the model on each run.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IMarkovModel/Function/PushState")]
	public class Function_IMarkovModel_PushState : global::Function {
		#pragma warning disable 649		// Field never assigned to

		/// <summary>
		/// The state handed to PushState exactly as stored on the node.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public StateSpace state;

		[global::System.NonSerialized]
		private IMarkovModel imarkovmodel;

		protected override void ExecuteFunction() {
			// Running this node several times pushes the same stored state each time, because the
			// field does not change between runs.
			imarkovmodel.PushState(state);
		}

		public override void OnEnable() {
			imarkovmodel = this.Reactor.RequireComponent<IMarkovModel>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IMarkovModel.PushState]");
		}
	}

	/// <summary>
	/// An INavigator node that passes a Vector3 offset to Move.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "INavigator/Function/Move")]
	public class Function_INavigator_Move : global::Function {
		#pragma warning disable 649		// Field never assigned to

		/// <summary>
		/// Defaults to the zero vector, so an unconfigured Move node passes (0, 0, 0).
		/// </summary>
		[ReactVar(required: false, def: null)]
		public UnityEngine.Vector3 offset;

		[global::System.NonSerialized]
		private INavigator inavigator;

		protected override void ExecuteFunction() {
			inavigator.Move(offset);
		}

		public override void OnEnable() {
			inavigator = this.Reactor.RequireComponent<INavigator>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[INavigator.Move]");
		}
	}

	/// <summary>
	/// Forwards a single float to SetAccel.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "INavigator/Function/SetAccel")]
	public class Function_INavigator_SetAccel : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public float accel;

		[global::System.NonSerialized]
		private INavigator inavigator;

		protected override void ExecuteFunction() {
			// An unset accel field passes 0.
			inavigator.SetAccel(accel);
		}

		public override void OnEnable() {
			inavigator = this.Reactor.RequireComponent<INavigator>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[INavigator.SetAccel]");
		}
	}

	/// <summary>
	/// Forwards a single float to SetSpeed. The shape is the same as SetAccel.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "INavigator/Function/SetSpeed")]
	public class Function_INavigator_SetSpeed : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public float speed;

		[global::System.NonSerialized]
		private INavigator inavigator;

		protected override void ExecuteFunction() {
			inavigator.SetSpeed(speed);
		}

		public override void OnEnable() {
			inavigator = this.Reactor.RequireComponent<INavigator>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[INavigator.SetSpeed]");
		}
	}

	/// <summary>
	/// An INeuralNetwork node with no arguments. What AddTrainingData records comes from the
	/// network's own state, not from this node.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "INeuralNetwork/Function/AddTrainingData")]
	public class Function_INeuralNetwork_AddTrainingData : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[global::System.NonSerialized]
		private INeuralNetwork ineuralnetwork;

		protected override void ExecuteFunction() {
			// Calls AddTrainingData with nothing passed in, so any inputs or outputs it records
			// must already be held by the network when this node runs.
			ineuralnetwork.AddTrainingData();
		}

		public override void OnEnable() {
			ineuralnetwork = this.Reactor.RequireComponent<INeuralNetwork>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[INeuralNetwork.AddTrainingData]");
		}
	}

	/// <summary>
	/// Sets one network input by position. Both fields are passed as they are.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "INeuralNetwork/Function/SetInput")]
	public class Function_INeuralNetwork_SetInput : global::Function {
		#pragma warning disable 649		// Field never assigned to

		/// <summary>
		/// The input position, which is 0 when unset. It is not range-checked here.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public int index;

		[ReactVar(required: false, def: null)]
		public float value;

		[global::System.NonSerialized]
		private INeuralNetwork ineuralnetwork;

		protected override void ExecuteFunction() {
			// Passes the index first and the value second, matching the order of the fields.
			ineuralnetwork.SetInput(index, value);
		}

		public override void OnEnable() {
			ineuralnetwork = this.Reactor.RequireComponent<INeuralNetwork>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[INeuralNetwork.SetInput]");
		}
	}

	/// <summary>
	/// The output-side twin of SetInput, with the same index and value fields.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "INeuralNetwork/Function/SetOutput")]
	public class Function_INeuralNetwork_SetOutput : global::Function {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public int index;

		[ReactVar(required: false, def: null)]
		public float value;

		[global::System.NonSerialized]
		private INeuralNetwork ineuralnetwork;

		protected override void ExecuteFunction() {
			// Forwards the index and value to SetOutput unchanged.
			ineuralnetwork.SetOutput(index, value);
		}

		public override void OnEnable() {
			ineuralnetwork = this.Reactor.RequireComponent<INeuralNetwork>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[INeuralNetwork.SetOutput]");
		}
	}

	/// <summary>
	/// A UI node that passes a dialog name string to CloseDialog.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IUINavigator/Function/CloseDialog")]
	public class Function_IUINavigator_CloseDialog : global::Function {
		#pragma warning disable 649		// Field never assigned to

		/// <summary>
		/// Matched by the navigator, not here. Whether a null or unknown name is accepted depends
		/// on IUINavigator.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public string dialogName;

		[global::System.NonSerialized]
		private IUINavigator iuinavigator;

		protected override void ExecuteFunction() {
			iuinavigator.CloseDialog(dialogName);
		}

		public override void OnEnable() {
			iuinavigator = this.Reactor.RequireComponent<IUINavigator>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IUINavigator.CloseDialog]");
		}
	}

	/// <summary>
	/// A condition node. It derives from IfBase and supplies ConditionCheck instead of
	/// ExecuteFunction, returning the component's bool.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/FlagAreEquals")]
	public class If_IBlackboardOperations_FlagAreEquals : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		/// <summary>
		/// The first flag entry, held as a ReactBool proxy.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactBool> variable;

		/// <summary>
		/// Also a proxy, so this node compares two blackboard entries with each other. FlagEquals
		/// below compares one entry with a fixed bool instead.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactBool> value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		/// <summary>
		/// The component's answer is the node's answer, with no negation or caching.
		/// </summary>
		protected override bool ConditionCheck() {
			// The false seed is overwritten on the next line before it is returned, so it never
			// reaches the caller.
			bool __tempOut = false;
			__tempOut = iblackboardoperations.FlagAreEquals(variable, value);
			return __tempOut;
		}

		/// <summary>
		/// Without this assignment ConditionCheck would run on a null reference, so the node must
		/// be enabled before it is checked.
		/// </summary>
		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.FlagAreEquals]");
		}
	}

	/// <summary>
	/// Compares one ReactBool entry with the fixed bool stored on the node.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/FlagEquals")]
	public class If_IBlackboardOperations_FlagEquals : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactBool> variable;

		/// <summary>
		/// A literal bool rather than a proxy. It defaults to false when unset.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public bool value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			__tempOut = iblackboardoperations.FlagEquals(variable, value);
			return __tempOut;
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.FlagEquals]");
		}
	}

	/// <summary>
	/// Takes a single proxy and returns the flag read by GetFlag as the condition.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/GetFlag")]
	public class If_IBlackboardOperations_GetFlag : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactBool> variable;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			// No comparison value is involved. The component's returned bool is used directly.
			__tempOut = iblackboardoperations.GetFlag(variable);
			return __tempOut;
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.GetFlag]");
		}
	}

	/// <summary>
	/// Compares a ReactFloat entry with a fixed float. How equality is judged for floats is left to
	/// NumberEquals.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/NumberEquals")]
	public class If_IBlackboardOperations_NumberEquals : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactFloat> variable;

		[ReactVar(required: false, def: null)]
		public float value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			__tempOut = iblackboardoperations.NumberEquals(variable, value);
			return __tempOut;
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.NumberEquals]");
		}
	}

	/// <summary>
	/// Strict comparison node. It passes the entry and a fixed float in that order, so the operand
	/// order matters for the result.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/NumberGreaterThan")]
	public class If_IBlackboardOperations_NumberGreaterThan : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactFloat> variable;

		[ReactVar(required: false, def: null)]
		public float value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			__tempOut = iblackboardoperations.NumberGreaterThan(variable, value);
			return __tempOut;
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.NumberGreaterThan]");
		}
	}

	/// <summary>
	/// The inclusive variant of NumberGreaterThan, with the same fields and the same argument
	/// order.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/NumberGreaterThanOrEqualTo")]
	public class If_IBlackboardOperations_NumberGreaterThanOrEqualTo : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactFloat> variable;

		[ReactVar(required: false, def: null)]
		public float value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			__tempOut = iblackboardoperations.NumberGreaterThanOrEqualTo(variable, value);
			return __tempOut;
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.NumberGreaterThanOrEqualTo]");
		}
	}

	/// <summary>
	/// A strict less-than check of an entry against a fixed float, with the entry passed first.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/NumberLessThan")]
	public class If_IBlackboardOperations_NumberLessThan : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactFloat> variable;

		[ReactVar(required: false, def: null)]
		public float value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			__tempOut = iblackboardoperations.NumberLessThan(variable, value);
			return __tempOut;
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.NumberLessThan]");
		}
	}

	/// <summary>
	/// The inclusive variant of NumberLessThan, with the same fields and argument order.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/NumberLessThanOrEqualTo")]
	public class If_IBlackboardOperations_NumberLessThanOrEqualTo : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactFloat> variable;

		[ReactVar(required: false, def: null)]
		public float value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			__tempOut = iblackboardoperations.NumberLessThanOrEqualTo(variable, value);
			return __tempOut;
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.NumberLessThanOrEqualTo]");
		}
	}

	/// <summary>
	/// Passes a third argument, delta, along with the entry and the target value. The tolerance
	/// rule itself is applied by NumberNear.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/NumberNear")]
	public class If_IBlackboardOperations_NumberNear : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactFloat> variable;

		[ReactVar(required: false, def: null)]
		public float value;

		/// <summary>
		/// The tolerance sent to NumberNear. An unset node passes 0.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public float delta;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			// Argument order is the entry, the target value, then the tolerance.
			__tempOut = iblackboardoperations.NumberNear(variable, value, delta);
			return __tempOut;
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.NumberNear]");
		}
	}

	/// <summary>
	/// The two-proxy float comparison. It checks one blackboard entry against another instead of
	/// against a constant, as NumberEquals does.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/NumbersAreEquals")]
	public class If_IBlackboardOperations_NumbersAreEquals : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactFloat> variable;

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactFloat> value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			__tempOut = iblackboardoperations.NumbersAreEquals(variable, value);
			return __tempOut;
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.NumbersAreEquals]");
		}
	}

	/// <summary>
	/// The two-proxy Vector3 comparison, with both operands read from ReactVector3 entries.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/PositionAreEquals")]
	public class If_IBlackboardOperations_PositionAreEquals : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactVector3> variable;

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactVector3> value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			__tempOut = iblackboardoperations.PositionAreEquals(variable, value);
			return __tempOut;
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.PositionAreEquals]");
		}
	}

	/// <summary>
	/// Compares a ReactVector3 entry with a fixed Vector3. That Vector3 defaults to the zero vector
	/// when unset.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/PositionEquals")]
	public class If_IBlackboardOperations_PositionEquals : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactVector3> variable;

		[ReactVar(required: false, def: null)]
		public UnityEngine.Vector3 value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			__tempOut = iblackboardoperations.PositionEquals(variable, value);
			return __tempOut;
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.PositionEquals]");
		}
	}

	/// <summary>
	/// Compares a ReactString entry with a literal string stored on the node.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/StringEquals")]
	public class If_IBlackboardOperations_StringEquals : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactString> variable;

		[ReactVar(required: false, def: null)]
		public string value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			__tempOut = iblackboardoperations.StringEquals(variable, value);
			return __tempOut;
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.StringEquals]");
		}
	}

	/// <summary>
	/// The two-proxy string comparison, with both sides taken from ReactString entries.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IBlackboardOperations/If/StringsAreEquals")]
	public class If_IBlackboardOperations_StringsAreEquals : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactString> variable;

		[ReactVar(required: false, def: null)]
		public global::ReactVariableProxy<global::ReactString> value;

		[global::System.NonSerialized]
		private IBlackboardOperations iblackboardoperations;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			__tempOut = iblackboardoperations.StringsAreEquals(variable, value);
			return __tempOut;
		}

		public override void OnEnable() {
			iblackboardoperations = this.Reactor.RequireComponent<IBlackboardOperations>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IBlackboardOperations.StringsAreEquals]");
		}
	}

	/// <summary>
	/// Tests the IConfidence component against an int level. An unset level passes 0.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IConfidence/If/GreaterThan")]
	public class If_IConfidence_GreaterThan : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public int level;

		[global::System.NonSerialized]
		private IConfidence iconfidence;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			// Forwards only the level, so the comparison is made against the component's current
			// confidence state.
			__tempOut = iconfidence.GreaterThan(level);
			return __tempOut;
		}

		public override void OnEnable() {
			iconfidence = this.Reactor.RequireComponent<IConfidence>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IConfidence.GreaterThan]");
		}
	}

	/// <summary>
	/// The counterpart of the GreaterThan node, passing the same kind of int level to LessThan.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IConfidence/If/LessThan")]
	public class If_IConfidence_LessThan : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public int level;

		[global::System.NonSerialized]
		private IConfidence iconfidence;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			__tempOut = iconfidence.LessThan(level);
			return __tempOut;
		}

		public override void OnEnable() {
			iconfidence = this.Reactor.RequireComponent<IConfidence>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IConfidence.LessThan]");
		}
	}

	/// <summary>
	/// Asks the Markov model whether its predicted next state matches the stored key.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "IMarkovModel/If/NextProbableStateIs")]
	public class If_IMarkovModel_NextProbableStateIs : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		/// <summary>
		/// The StateSpace value compared by NextProbableStateIs, passed exactly as stored.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public StateSpace key;

		[global::System.NonSerialized]
		private IMarkovModel imarkovmodel;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			__tempOut = imarkovmodel.NextProbableStateIs(key);
			return __tempOut;
		}

		public override void OnEnable() {
			imarkovmodel = this.Reactor.RequireComponent<IMarkovModel>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[IMarkovModel.NextProbableStateIs]");
		}
	}

	/// <summary>
	/// Checks one network output against a target value within maxDelta. All three fields are
	/// forwarded in declaration order.
	/// </summary>
	[System.Serializable, ReactNode(optional: true, desc: null, path = "INeuralNetwork/If/OutputNear")]
	public class If_INeuralNetwork_OutputNear : global::IfBase {
		#pragma warning disable 649		// Field never assigned to

		[ReactVar(required: false, def: null)]
		public int index;

		[ReactVar(required: false, def: null)]
		public float value;

		/// <summary>
		/// The tolerance for OutputNear. With the default of 0, the check gets no slack beyond what
		/// the component itself applies.
		/// </summary>
		[ReactVar(required: false, def: null)]
		public float maxDelta;

		[global::System.NonSerialized]
		private INeuralNetwork ineuralnetwork;

		protected override bool ConditionCheck() {
			bool __tempOut = false;
			// The index, target value and tolerance are passed unchanged. Any range check on the
			// index is left to INeuralNetwork.
			__tempOut = ineuralnetwork.OutputNear(index, value, maxDelta);
			return __tempOut;
		}

		public override void OnEnable() {
			ineuralnetwork = this.Reactor.RequireComponent<INeuralNetwork>();
		}

		public override string ToString() {
			return base.ToString() + " " + string.Format(@"[INeuralNetwork.OutputNear]");
		}
	}
}
