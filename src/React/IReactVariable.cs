/*
 * A named, typed React variable whose value can be set, reset and copied.
 */
using System;

namespace React
{
public interface IReactVariable
  {
    string Name { get; }
    bool CanBeLiteral { get; }
    System.Type VariableType { get; }
    object Value { get; }

    void SetValue(object value);
    void Reset();
    IReactVariable Copy();
  }
}
