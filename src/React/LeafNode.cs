namespace React
{
    /* The LeafNode is the base class for all ReactNodes that cannot
     * have children.
     */
    [System.Serializable]
    public class LeafNode : BaseNode
    {
    }
}
