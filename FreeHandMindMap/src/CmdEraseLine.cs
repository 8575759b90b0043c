/*
 * Inverse of CmdDrawLine: Do removes one line from a node and redraws it, and Undo adds that same
 * instance back.
 */
using MMView;

namespace FreeHandMindMap
{
    public class CmdEraseLine : CmdAppBase
    {
        private DrawableNode _target;
        private LineData _line;

        public CmdEraseLine(DrawableNode node, LineData line)
        {
            _target = node;
            _line = line;
        }

        public override bool Do()
        {
            if (_target == null || _line == null)
            {
                // There is nothing to erase, so CommandManager records no step.
                return false;
            }
            _target.RemoveLine(_line, false);
            _target.UpdateSurface();

            return true;
        }

        public override void Undo()
        {
            _target.AddLine(_line);
        }
    }
}
