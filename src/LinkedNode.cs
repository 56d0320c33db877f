/// <summary>
/// Singly linked node carrying an id and head and tail TreeNode2 references.
/// </summary>
internal sealed class LinkedNode
{
    public long Id;
    public TreeNode2 Head;
    public TreeNode2 Tail;
    public LinkedNode Next;
}
