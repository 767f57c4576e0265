/*
 * Event data for the tree view and a comparer for it. One event class carries a node; the other
 * carries a node plus a value that handlers can read or replace. FolderItemSorter holds a sort
 * mode and a sort order and implements IComparer.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Media;
using LORMETO.Controls;
using System.IO.Ports;
using ProjectInfoManager;
using LORMETO.FaceManager; 


namespace Aga.Controls.Tree
{
    public class TreeViewAdvEventArgs : EventArgs
    {
        private TreeNodeAdv _node;
        /// <summary>
        /// Set only by the constructor, so handlers cannot swap the node they receive.
        /// </summary>
        public TreeNodeAdv Node
        {
            get { return _node; }
        }

        public TreeViewAdvEventArgs(TreeNodeAdv node)
        {
            _node = node;
        }
    }
}

namespace Aga.Controls.Tree.NodeControls
{
    public class NodeControlValueEventArgs : NodeEventArgs
    {
        /// <summary>
        /// Settable, so a handler can supply or change the value for the node.
        /// </summary>
        private object _value;
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public NodeControlValueEventArgs(TreeNodeAdv node)
            : base(node)
        {
        }
    }
}

namespace Aga.Controls.Tree
{
    public class FolderItemSorter : System.Collections.IComparer
    {
        private string _mode;
        private System.Windows.Forms.SortOrder _order;
        /// <summary>
        /// Stores the mode name and sort order as given, for use when items are compared.
        /// </summary>
        public FolderItemSorter(string mode, System.Windows.Forms.SortOrder order)
        {
            _mode = mode;
            _order = order;
        }

        public int Compare(object x, object y)
        {
            return 0;
        }

        string GetData(object x)
        {
            return (x as BaseItem).Name;
        }

    }
}
