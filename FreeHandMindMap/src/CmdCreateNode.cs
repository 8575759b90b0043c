/*
 * A command that places a node in a view and, when a parent is given, also adds it to the parent's
 * Child list. Undo removes it from both places again and repaints the view.
 */
using System.Collections.Generic;

using System.Drawing.Drawing2D;
using MMView;

namespace FreeHandMindMap
{
    public class CmdCreateNode : CmdAppBase
    {
        DrawableNode _parent;
        DrawableNode _node;
        MindMapView _view;

        public CmdCreateNode( MindMapView view, DrawableNode parent, DrawableNode node )
        {
            _view = view;
            _parent = parent;
            _node = node;
        }

        public override bool Do()
        {
            // Nothing changes when the view or node is null; the parent is optional.
            if ( _view == null || _node == null ) return false;
            
            if ( _parent != null )
            {
                _parent.Child.Add( _node );
            }

            _view.Controls.Add( _node );
            _view.Refresh();
            return true;
        }

        public override void Undo()
        {
            // Undo reverses Do step by step, removing the node from the parent's Child list and
            // from the view, then repainting.
            if ( _parent != null )
            {
                _parent.Child.Remove( _node );
            }

            _view.Controls.Remove( _node );
            _view.Refresh();
        }
    }
}
