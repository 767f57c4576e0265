/*
 * The per-column cell kinds of the tree view (check box, state icon, text box), each bound to a
 * property of the node by name and placed in a column.
 */
namespace Aga.Controls.Tree.NodeControls
{
    public abstract class NodeControl
    {
        public string DataPropertyName { get; set; }
        public int LeftMargin { get; set; }
        public TreeColumn ParentColumn { get; set; }
    }

    public class NodeCheckBox : NodeControl
    {
        public bool EditEnabled { get; set; }
    }

    public class NodeStateIcon : NodeControl
    {
        public ImageScaleMode ScaleMode { get; set; }
    }

    public class NodeTextBox : NodeControl
    {
        public bool IncrementalSearchEnabled { get; set; }
    }
}
