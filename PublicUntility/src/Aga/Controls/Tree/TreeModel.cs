/*
 * The parts of the tree view the main window names: its node model (the convert tree's rows), a
 * shown node, a column, the icon scale mode and the item base the sorter reads names from.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    public class TreeModel
    {
        private readonly Collection<PublicUntility.Tree.Node> _nodes = new Collection<PublicUntility.Tree.Node>();
        public Collection<PublicUntility.Tree.Node> Nodes
        {
            get { return _nodes; }
        }
    }

    public class TreeNodeAdv
    {
        /// <summary>
        /// The model object the node shows.
        /// </summary>
        public object Tag { get; set; }
    }

    public class TreeColumn
    {
        public string Header { get; set; }
        public SortOrder SortOrder { get; set; }
        public string TooltipText { get; set; }
        public int Width { get; set; }
    }

    public enum ImageScaleMode
    {
        Clip
    }

    public class BaseItem
    {
        public string Name { get; set; }
    }
}
