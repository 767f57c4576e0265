/*
 * Presents one flat list as a tree model: every path returns the same list and every item is a
 * leaf, so a tree view shows one level that never expands. Add reports one insertion at the new
 * last index. AddRange and Clear report a whole-structure change after the list has changed.
 */
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    public class ListModel : TreeModelBase
    {
        private IList _list;
        public int Count { get{return _list.Count;} }

        public ListModel()
        {
            _list = new List<object>();
        }

        /// <summary>
        /// Keeps the given list itself rather than a copy, so changes made to it directly raise no
        /// model events.
        /// </summary>
        public ListModel(IList list)
        {
            _list = list;
        }

        public override IEnumerable GetChildren(TreePath treePath)
        {
            return _list;
        }

        public override bool IsLeaf(TreePath treePath)
        {
            return true;
        }

        public void AddRange(IEnumerable items)
        {
            foreach(object o in items)
                _list.Add(o);
            OnStructureChanged(new TreePathEventArgs(TreePath.Empty));
        }

        public void Add(object item)
        {
            _list.Add(item);
            OnNodesInserted(new TreeModelEventArgs(TreePath.Empty, 
                new int[]{_list.Count - 1}, new object[]{item}));
        }

        public void Clear()
        {
            _list.Clear();
            OnStructureChanged(new TreePathEventArgs(TreePath.Empty));
        }
    }
}
