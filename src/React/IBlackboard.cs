/*
 * Contract for a store of React variables. Variables are added, created from a type or a generic
 * argument, and looked up or removed by name. They can be listed all at once, filtered by type, or
 * listed by name.
 */
using System;
using System.Collections.Generic;

namespace React
{
public interface IBlackboard
  {
    IReactVariable GetVariable(string varName);
    IEnumerable<IReactVariable> GetVariables();
    IEnumerable<T> GetVariablesOfType<T>();
    IEnumerable<IReactVariable> GetVariablesOfType(System.Type type);
    bool AddVariable(IReactVariable var);
    T CreateVariable<T>(string varName);
    object CreateVariable(System.Type type, string varName);
    void RemoveVariable(string varName);
    string[] GetVariableNames();
  }
}
