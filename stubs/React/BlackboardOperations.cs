// Replacement for the React behaviour-tree library (no registry serves it): the component behind the blackboard
// operation nodes (IBlackboardOperations), set on the reactor's object.
using UnityEngine;

namespace React
{
    /// <summary>
    /// Each method works on the Value of the variable behind a ReactVariableProxy: the Set methods
    /// store a value, the Add and Multiply methods change it in place, and the compare methods test
    /// it against a given value or against a second variable's Value. NumberNear holds when the two
    /// differ by at most delta, so 2.0 and 2.3 are near for a delta of 0.5.
    /// </summary>
    public class BlackboardOperations : MonoBehaviour, IBlackboardOperations
    {
        public void SetFlag(ReactVariableProxy<ReactBool> variable, bool value)
        {
            variable.Variable.Value = value;
        }

        public bool GetFlag(ReactVariableProxy<ReactBool> variable)
        {
            return variable.Variable.Value;
        }

        public bool FlagEquals(ReactVariableProxy<ReactBool> variable, bool value)
        {
            return variable.Variable.Value == value;
        }

        public bool FlagAreEquals(ReactVariableProxy<ReactBool> variable, ReactVariableProxy<ReactBool> value)
        {
            return variable.Variable.Value == value.Variable.Value;
        }

        public void SetNumber(ReactVariableProxy<ReactFloat> variable, float value)
        {
            variable.Variable.Value = value;
        }

        public void SetInt(ReactVariableProxy<ReactInt> variable, int value)
        {
            variable.Variable.Value = value;
        }

        public void AddNumber(ReactVariableProxy<ReactFloat> variable, float value)
        {
            variable.Variable.Value += value;
        }

        public void AddInt(ReactVariableProxy<ReactInt> variable, int value)
        {
            variable.Variable.Value += value;
        }

        public void MultiplyNumber(ReactVariableProxy<ReactFloat> variable, float value)
        {
            variable.Variable.Value *= value;
        }

        public bool NumberEquals(ReactVariableProxy<ReactFloat> variable, float value)
        {
            return variable.Variable.Value == value;
        }

        public bool NumbersAreEquals(ReactVariableProxy<ReactFloat> variable, ReactVariableProxy<ReactFloat> value)
        {
            return variable.Variable.Value == value.Variable.Value;
        }

        public bool NumberLessThan(ReactVariableProxy<ReactFloat> variable, float value)
        {
            return variable.Variable.Value < value;
        }

        public bool NumberLessThanOrEqualTo(ReactVariableProxy<ReactFloat> variable, float value)
        {
            return variable.Variable.Value <= value;
        }

        public bool NumberGreaterThan(ReactVariableProxy<ReactFloat> variable, float value)
        {
            return variable.Variable.Value > value;
        }

        public bool NumberGreaterThanOrEqualTo(ReactVariableProxy<ReactFloat> variable, float value)
        {
            return variable.Variable.Value >= value;
        }

        public bool NumberNear(ReactVariableProxy<ReactFloat> variable, float value, float delta)
        {
            return Mathf.Abs(variable.Variable.Value - value) <= delta;
        }

        public void SetString(ReactVariableProxy<ReactString> variable, string value)
        {
            variable.Variable.Value = value;
        }

        public bool StringEquals(ReactVariableProxy<ReactString> variable, string value)
        {
            return variable.Variable.Value == value;
        }

        public bool StringsAreEquals(ReactVariableProxy<ReactString> variable, ReactVariableProxy<ReactString> value)
        {
            return variable.Variable.Value == value.Variable.Value;
        }

        public void SetPosition(ReactVariableProxy<ReactVector3> variable, Vector3 value)
        {
            variable.Variable.Value = value;
        }

        public bool PositionEquals(ReactVariableProxy<ReactVector3> variable, Vector3 value)
        {
            return variable.Variable.Value == value;
        }

        public bool PositionAreEquals(ReactVariableProxy<ReactVector3> variable, ReactVariableProxy<ReactVector3> value)
        {
            return variable.Variable.Value == value.Variable.Value;
        }
    }
}
