// Replacement for the React behaviour-tree library (no registry serves it): the variables, their proxies and the
// blackboard. The variable types and the proxy stand in the global namespace, where the generated nodes name them.
using System;
using System.Collections.Generic;
using System.Linq;
using React;

namespace React
{
    [Serializable]
    public abstract class ReactVariable<T> : IReactVariable
    {
        public T Value;

        public string Name { get; set; }

        public bool CanBeLiteral
        {
            get { return true; }
        }

        public Type VariableType
        {
            get { return typeof(T); }
        }

        object IReactVariable.Value
        {
            get { return Value; }
        }

        public void SetValue(object value)
        {
            Value = (T)value;
        }

        public void Reset()
        {
            Value = default(T);
        }

        public IReactVariable Copy()
        {
            return (IReactVariable)MemberwiseClone();
        }
    }

    /// <summary>Variables by name.</summary>
    [Serializable]
    public class Blackboard : IBlackboard
    {
        private readonly Dictionary<string, IReactVariable> variables = new Dictionary<string, IReactVariable>();

        public IReactVariable GetVariable(string varName)
        {
            IReactVariable variable;
            variables.TryGetValue(varName, out variable);
            return variable;
        }

        public IEnumerable<IReactVariable> GetVariables()
        {
            return variables.Values;
        }

        public IEnumerable<T> GetVariablesOfType<T>()
        {
            return variables.Values.OfType<T>();
        }

        public IEnumerable<IReactVariable> GetVariablesOfType(Type type)
        {
            return variables.Values.Where(type.IsInstanceOfType);
        }

        public bool AddVariable(IReactVariable var)
        {
            return variables.TryAdd(var.Name, var);
        }

        public T CreateVariable<T>(string varName)
        {
            return (T)CreateVariable(typeof(T), varName);
        }

        public object CreateVariable(Type type, string varName)
        {
            var variable = (IReactVariable)Activator.CreateInstance(type);
            type.GetProperty("Name").SetValue(variable, varName);
            AddVariable(variable);
            return variable;
        }

        public void RemoveVariable(string varName)
        {
            variables.Remove(varName);
        }

        public string[] GetVariableNames()
        {
            return variables.Keys.ToArray();
        }
    }
}

[Serializable]
public class ReactInt : ReactVariable<int>
{
}

[Serializable]
public class ReactFloat : ReactVariable<float>
{
}

[Serializable]
public class ReactBool : ReactVariable<bool>
{
}

[Serializable]
public class ReactString : ReactVariable<string>
{
}

[Serializable]
public class ReactVector3 : ReactVariable<UnityEngine.Vector3>
{
}

/// <summary>A node's variable: a literal one of its own, or the one of a name in a blackboard.</summary>
[Serializable]
public class ReactVariableProxy<T> : IReactVariableProxy where T : class, IReactVariable, new()
{
    private T literal;

    public ReactVariableProxy() : this(new T())
    {
    }

    public ReactVariableProxy(T literal)
    {
        this.literal = literal;
    }

    public ReactVariableProxy(IBlackboard blackboard, string name)
    {
        Blackboard = blackboard;
        Name = name;
    }

    public string Name { get; private set; }
    public IBlackboard Blackboard { get; private set; }
    public bool IsFromSharedBlackboard { get; private set; }

    public bool IsLiteral
    {
        get { return Name == null; }
    }

    public T Variable
    {
        get { return IsLiteral ? literal : (T)Blackboard.GetVariable(Name); }
    }

    IReactVariable IReactVariableProxy.Variable
    {
        get { return Variable; }
    }

    public object VariableValue
    {
        get { return Variable.Value; }
    }

    public void SetBlackboard(IBlackboard blackboard, bool isFromGlobalBlackboard)
    {
        Blackboard = blackboard;
        IsFromSharedBlackboard = isFromGlobalBlackboard;
    }

    public void SetVariableValue(object value)
    {
        Variable.SetValue(value);
    }

    public void SetVariable(IReactVariable value)
    {
        literal = (T)value;
        Name = null;
    }

    public bool ConvertToLiteral()
    {
        if (IsLiteral) return false;
        SetVariable(Variable.Copy());
        return true;
    }

    public bool ConvertToReference(string name)
    {
        if (Blackboard == null || !(Blackboard.GetVariable(name) is T)) return false;
        Name = name;
        return true;
    }

    public Type GetVariableType()
    {
        return typeof(T);
    }

    public IReactVariableProxy Copy()
    {
        var copy = (ReactVariableProxy<T>)MemberwiseClone();
        if (IsLiteral) copy.literal = (T)literal.Copy();
        return copy;
    }
}
