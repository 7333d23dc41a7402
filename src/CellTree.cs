/// <summary>
/// Holds a root CellTreeNode, which can only be set through the constructor.
/// </summary>
public class CellTree
{
    public CellTreeNode RootNode { get; private set; }

    public CellTree()
    {
    }

    public CellTree(CellTreeNode root)
    {
        RootNode = root;
    }
}
