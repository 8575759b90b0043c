/*
 * Undoable command that removes every line from one node and restores them on Undo from a stack
 * that the node fills.
 */
using System.Collections.Generic;
using MMView;

namespace FreeHandMindMap
{
    public class CmdClearAllLine : CmdAppBase
    {
        private DrawableNode _target;
        private Stack<LineData> _lines = new Stack<LineData>();

        public CmdClearAllLine(DrawableNode target)
        {
            _target = target;
        }

        public override bool Do()
        {
            if (_target.DrawnLineNum <= 0)
            {
                // Returning false when nothing is drawn keeps CommandManager from recording an
                // empty step.
                return false;
            }
            _target.ClearAllLine(_lines);

            _target.UpdateSurface();

            return true;
        }

        public override void Undo()
        {
            // Popping drains the stack, so a later redo's Do starts with it empty again.
            while (_lines.Count > 0)
            {
                LineData line = _lines.Pop();
                _target.AddLine(line, false);
            }

            _target.UpdateSurface();
        }
    }
}
