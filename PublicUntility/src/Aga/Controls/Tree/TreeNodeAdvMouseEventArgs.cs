/*
 * Carries a mouse event for the tree, copying button, clicks, position and wheel delta from the
 * original arguments and adding tree-side data: the node and node control hit, a view location,
 * modifier keys and the control's bounds. Those are set only from inside the assembly; Handled is
 * public so a handler can mark the event as consumed.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Aga.Controls.Tree
{
    public class TreeNodeAdvMouseEventArgs : MouseEventArgs
    {
        /// <summary>
        /// Only these five values are carried over; the extra properties keep their defaults (null
        /// or empty) until set internally.
        /// </summary>
        public TreeNodeAdvMouseEventArgs(MouseEventArgs args)
            : base (args.Button, args.Clicks, args.X, args.Y, args.Delta)
        {
        }

        #region Properties
        private TreeNodeAdv _node;
        public TreeNodeAdv Node
        {
            get { return _node; }
            internal set { _node = value; }
        }

        private Aga.Controls.Tree.NodeControls.NodeControl _control;
        public Aga.Controls.Tree.NodeControls.NodeControl Control
        {
            get { return _control; }
            internal set { _control = value; }
        }

        private Point _viewLocation;
        public Point ViewLocation
        {
            get { return _viewLocation; }
            internal set { _viewLocation = value; }
        }

        private Keys _modifierKeys;
        public Keys ModifierKeys
        {
            get { return _modifierKeys; }
            internal set { _modifierKeys = value; }
        }

        private bool _handled;
        public bool Handled
        {
            get { return _handled; }
            set { _handled = value; }
        }


        private Rectangle _controlBounds;
        public Rectangle ControlBounds
        {
            get { return _controlBounds; }
            internal set { _controlBounds = value; }
        }
        #endregion
    }
}
