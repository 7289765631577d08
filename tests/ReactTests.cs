using React;
using UnityEngine;
using Xunit;

public class ReactTests : GameRun
{
    /// <summary>
    /// A reactor ticks its tree once a frame: UntilSuccess runs its sequence again after each failure, the function
    /// node adds 1, the condition node fails until the number reaches 3; then the tree ends.
    /// </summary>
    [Fact]
    public void TheReactorTicksADecoratorOverAConditionUntilItHolds()
    {
        var number = new ReactVariableProxy<ReactFloat>();
        var reactor = new GameObject("Bot").AddComponent<Reactor>();
        reactor.gameObject.AddComponent<BlackboardOperations>();
        reactor.root = new Root
        {
            Child = new UntilSuccess
            {
                Child = new Sequence
                {
                    children =
                    {
                        new Function_IBlackboardOperations_AddNumber { variable = number, value = 1 },
                        new Condition_IBlackboardOperations_NumberGreaterThanOrEqualTo { variable = number, value = 3 }
                    }
                }
            }
        };

        Frames(2);
        Assert.Equal(2, number.Variable.Value);

        Frames(5);
        Assert.Equal(3, number.Variable.Value);
    }
}
