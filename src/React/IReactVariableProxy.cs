/*
 * Points a behaviour at either a literal value or a named variable on a blackboard. It converts
 * between the two modes, gives access to the value in either mode, and can copy itself.
 */
using System;

namespace React
{
    public interface IReactVariableProxy
    {
        bool IsLiteral { get; }
        bool IsFromSharedBlackboard { get; }
        string Name { get; }
        IReactVariable Variable { get; }
        IBlackboard Blackboard { get; }
        object VariableValue { get; }

        void SetBlackboard(IBlackboard blackboard, bool isFromGlobalBlackboard);
        void SetVariableValue(object value);
        void SetVariable(IReactVariable value);
        bool ConvertToLiteral();
        /// <summary>
        /// Switching to reference mode needs the variable name to look up.
        /// </summary>
        bool ConvertToReference(string name);
        Type GetVariableType();
        IReactVariableProxy Copy();
    }
}
