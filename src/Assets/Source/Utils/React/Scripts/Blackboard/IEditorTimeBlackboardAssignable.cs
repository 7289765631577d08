/*
 * Contract for objects that carry a local and a shared React blackboard and can report their
 * variables.
 */
using React;

namespace Assets.Source.Utils.React.Scripts.Blackboard
{
    public interface IEditorTimeBlackboardAssignable
    {
        global::React.Blackboard LocalBlackboard { get; set; }
        global::React.Blackboard SharedBlackboard { get; set; }

        IReactVariable[] GetAllBlackboardsVariables();
    }
}
