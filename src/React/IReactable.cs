namespace React
{
    /// <summary>
    /// Base interface to all ReAct behaviour trees.
    /// </summary>
    public interface IReactable
    {
        /// <summary>
        /// Should build the self-described behaviour tree and return the constructed instance.
        /// </summary>
        /// <returns>The resulting built tree.</returns>
        Root BuildTree();
    }
}
