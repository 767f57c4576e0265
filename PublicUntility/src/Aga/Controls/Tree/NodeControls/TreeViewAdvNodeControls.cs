/*
 * Event argument types for tree nodes: NodeEventArgs carries a TreeNodeAdv fixed at construction,
 * and EditEventArgs adds a Control passed alongside it; both are read-only.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Aga.Controls.Tree.NodeControls
{
	public class NodeEventArgs: EventArgs
	{
		private TreeNodeAdv _node;
		public TreeNodeAdv Node
		{
			get { return _node; }
		}

		public NodeEventArgs(TreeNodeAdv node)
		{
			_node = node;
		}
	}

	public class EditEventArgs : NodeEventArgs
	{
		private Control _control;
		public Control Control
		{
			get { return _control; }
		}

		public EditEventArgs(TreeNodeAdv node, Control control)
			:base(node)
		{
			_control = control;
		}
	}
}
