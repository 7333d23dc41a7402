/*
 * A node of a CellTree, which holds only its root node. Nothing in the game builds a tree or reads
 * a node, so the node carries no data.
 */
public class CellTreeNode
{
}
