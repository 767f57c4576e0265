/*
 * The base of the tree models: children and leaf test per path, and the change notices a model
 * raises (structure changed under a path, nodes inserted at indexes), with their paths and event data.
 */
using System;
using System.Collections;

namespace Aga.Controls.Tree
{
    public abstract class TreeModelBase
    {
        public abstract IEnumerable GetChildren(TreePath treePath);

        public abstract bool IsLeaf(TreePath treePath);

        public event EventHandler<TreePathEventArgs> StructureChanged;

        protected void OnStructureChanged(TreePathEventArgs args)
        {
            if (StructureChanged != null)
                StructureChanged(this, args);
        }

        public event EventHandler<TreeModelEventArgs> NodesInserted;

        protected void OnNodesInserted(TreeModelEventArgs args)
        {
            if (NodesInserted != null)
                NodesInserted(this, args);
        }
    }

    /// <summary>
    /// Only the root path is used.
    /// </summary>
    public class TreePath
    {
        public static readonly TreePath Empty = new TreePath();
    }

    public class TreePathEventArgs : EventArgs
    {
        private TreePath _path;
        public TreePath Path
        {
            get { return _path; }
        }

        public TreePathEventArgs(TreePath path)
        {
            _path = path;
        }
    }

    public class TreeModelEventArgs : TreePathEventArgs
    {
        private int[] _indices;
        public int[] Indices
        {
            get { return _indices; }
        }

        private object[] _children;
        public object[] Children
        {
            get { return _children; }
        }

        public TreeModelEventArgs(TreePath parent, int[] indices, object[] children)
            : base(parent)
        {
            _indices = indices;
            _children = children;
        }
    }
}
