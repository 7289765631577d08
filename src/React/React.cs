/*
 * Core enums of the React behaviour tree: node results, parallel and mutation policies, the seven
 * Markov states A to G, and lookup kinds for variables and sounds.
 */
namespace React
{
    public enum MutationPolicy
    {
        MoveToTop,
        MoveToBottom
    }

    public enum NodeResult
    {
        /// <summary>
        /// Continue is the first member, so default(NodeResult) is Continue.
        /// </summary>
        Continue,
        Failure,
        Success,
        CallAgainThisFrame,
        Aborted,
        Waiting
    }

    public enum ParallelPolicy
    {
        FailIfOneFails,
        SucceedIfOneSucceeds
    }

    public enum StateSpace
    {
        A,
        B,
        C,
        D,
        E,
        F,
        G
    }

    public enum VarLookupType
    {
        SoundBank,
        NamedSound,
        Variable
    }
}
