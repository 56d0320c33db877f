/// <summary>
/// Tree node holding both id links (parent, first child, last child) and direct references (parent,
/// child, previous, next, left, right, root), plus span, weight, tag and ordering ints. The class
/// has only fields, so callers keep ids and references consistent.
/// </summary>
internal sealed class TreeNode2
{
    public long ParentId;
    public long FirstChildId;
    public long LastChildId;
    public long Start;
    public long End;
    public double Weight;
    public long Tag;
    public PolygonRole Owner;
    public EdgeSide Content;
    public int Depth;
    public int Order;
    public int Rank;
    public int Kind;
    public TreeNode2 Parent;
    public TreeNode2 Child;
    public TreeNode2 Previous;
    public TreeNode2 Next;
    public TreeNode2 Left;
    public TreeNode2 Right;
    public TreeNode2 Root;
    public long Id;
}
