/*
 * Undoable addition of one line to a node; Undo removes the same LineData instance and redraws the
 * node's surface.
 */
using MMView;

namespace FreeHandMindMap
{
    public class CmdDrawLine : CmdAppBase
    {
        private DrawableNode _target;
        private LineData _line;

        public CmdDrawLine(DrawableNode node, LineData line)
        {
            _target = node;
            _line = line;
        }

        public override bool Do()
        {
            if (_target == null || _line == null)
            {
                // A false return leaves the command out of the undo history.
                return false;
            }
            _target.AddLine(_line);

            return true;
        }

        public override void Undo()
        {
            _target.RemoveLine(_line, false);
            _target.UpdateSurface();
        }
    }
}
