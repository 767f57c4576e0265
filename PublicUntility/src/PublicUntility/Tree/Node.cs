/*
 * The rows of the convert tree (MainForm.MegerTreeNode): a head row, a middle row under it and
 * file rows with their lengths, destination and the item's settings.
 */
using System.Collections.ObjectModel;

namespace PublicUntility.Tree
{
    public class Node
    {
        private readonly Collection<Node> _nodes = new Collection<Node>();

        /// <summary>
        /// The parent is only remembered: the caller adds the node to a Nodes collection itself.
        /// </summary>
        public Node(string text, string fileName, string trimmed, string original, string destination,
            bool isChecked, Node parent, ItemConfigInfo tagItemInfo)
        {
            Text = text;
            FileName = fileName;
            Trimmed = trimmed;
            Original = original;
            Destination = destination;
            IsChecked = isChecked;
            Parent = parent;
            TagItemInfo = tagItemInfo;
        }

        public string Text { get; set; }
        public string FileName { get; set; }
        public string Trimmed { get; set; }
        public string Original { get; set; }
        public string Destination { get; set; }
        public bool IsChecked { get; set; }
        public Node Parent { get; private set; }
        public ItemConfigInfo TagItemInfo { get; set; }
        public Collection<Node> Nodes { get { return _nodes; } }
    }

    public class ParentNodes : Node
    {
        public ParentNodes(string text, string fileName, string trimmed, string original, string destination, bool isChecked)
            : base(text, fileName, trimmed, original, destination, isChecked, null, null)
        {
        }
    }

    public class MiddleNode : Node
    {
        public MiddleNode(string text, string fileName, string trimmed, string original, string destination, ParentNodes parent)
            : base(text, fileName, trimmed, original, destination, false, parent, null)
        {
        }
    }
}
