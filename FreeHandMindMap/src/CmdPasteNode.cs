/*
 * Undoable paste that attaches a node under a parent, the reverse of CmdCutNode: Do links, shows
 * and repaints, and Undo unlinks, hides and repaints.
 */
using System.Collections.Generic;
using MMView;

namespace FreeHandMindMap
{
    public class CmdPasteNode : CmdAppBase
    {
        private MindMapView _view;
        private DrawableNode _parent;
        private DrawableNode _target;

        public CmdPasteNode(MindMapView view, DrawableNode parent, DrawableNode target)
        {
            _view = view;
            _parent = parent;
            _target = target;
        }

        public override bool Do()
        {
            if (_view == null || _parent == null || _target == null)
            {
                // Any missing reference makes Do fail, so CommandManager neither records it nor
                // later undoes it.
                return false;
            }
            // Links the node into the parent's Child list and its subtree into the view's controls.
            // Undo must reverse both, mirroring CmdCutNode.
            _parent.Child.Add(_target);
            _view.AddToControl(_target);
            _target.SetVisible(true);
            _view.Refresh();
            return true;
        }

        public override void Undo()
        {
            // Undo removes only the target itself from the view's Controls, as CmdCutNode.Do does.
            _parent.Child.Remove(_target);
            _view.Controls.Remove(_target);
            _target.SetVisible(false);
            _view.Refresh();
        }
    }
}
