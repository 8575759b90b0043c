/*
 * Undoable cut of a node: Do detaches it from its parent's Child collection and from the view's
 * controls and hides it, and Undo reverses those three steps and repaints.
 */
using System.Collections.Generic;
using MMView;

namespace FreeHandMindMap
{
    public class CmdCutNode : CmdAppBase
    {
        private MindMapView _view;
        private DrawableNode _parent;
        private DrawableNode _target;

        public CmdCutNode(MindMapView view, DrawableNode parent, DrawableNode target)
        {
            _view = view;
            _parent = parent;
            _target = target;
        }

        public override bool Do()
        {
            if (_view == null || _parent == null || _target == null)
            {
                // A false return means CommandManager records nothing, so Undo, which has no null
                // checks, is only reached after a successful Do.
                return false;
            }
            _parent.Child.Remove(_target);
            _view.Controls.Remove(_target);
            _target.SetVisible(false);
            _view.Refresh();
            return true;
        }

        public override void Undo()
        {
            _parent.Child.Add(_target);
            _view.Controls.Add(_target);
            _target.SetVisible(true);
            _view.Refresh();
        }
    }
}
