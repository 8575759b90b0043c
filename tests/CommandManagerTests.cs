/*
 * Tests CommandManager's undo list, using CmdDrawLine on a single node as the command. xUnit
 * builds a new instance per test, so each test starts with an empty manager and node.
 */
using System.Drawing;
using FreeHandMindMap;
using MMView;
using Xunit;

namespace FreeHandMindMap.Tests
{
    public class CommandManagerTests
    {
        private readonly CommandManager _mng = new CommandManager();
        private readonly DrawableNode _node = new DrawableNode();

        /// <summary>
        /// Draws a horizontal stroke at height y through the manager and returns it, so tests can
        /// compare by reference.
        /// </summary>
        private LineData Draw(int y)
        {
            LineData line = new LineData();
            line.Line = new Point[] { new Point(0, y), new Point(20, y) };
            _mng.ExecuteCommand(new CmdDrawLine(_node, line));
            return line;
        }

        [Fact]
        public void FailedDoRecordsNothing()
        {
            // A null line makes Do fail, so nothing is recorded.
            _mng.ExecuteCommand(new CmdDrawLine(_node, null));
            Assert.False(_mng.IsEnableUndo());
        }

        [Fact]
        public void NewCommandAfterUndoDropsRedoTail()
        {
            LineData first = Draw(1);
            Draw(2);
            _mng.Undo();
            // Drawing after an undo discards the undone second stroke, so only the first and third
            // can be replayed.
            LineData third = Draw(3);

            Assert.False(_mng.IsEnableRedo());
            _mng.Undo();
            _mng.Undo();
            Assert.Empty(_node.Lines);
            _mng.Redo();
            _mng.Redo();
            Assert.Equal(new[] { first, third }, _node.Lines);
        }

        [Fact]
        public void UndoBufNumDropsOldest()
        {
            // With a limit of 2, three draws keep only the last two commands; the third Undo finds
            // nothing and the first stroke stays.
            _mng.UndoBufNum = 2;
            LineData first = Draw(1);
            Draw(2);
            Draw(3);

            _mng.Undo();
            _mng.Undo();
            _mng.Undo();
            Assert.Equal(new[] { first }, _node.Lines);
        }

        [Fact]
        public void ClearingCommandEmptiesList()
        {
            Draw(1);
            // Executing CmdNewFile clears the whole history, including the earlier stroke.
            _mng.ExecuteCommand(new CmdNewFile(new MindMapView()));

            Assert.False(_mng.IsEnableUndo());
            Assert.False(_mng.IsEnableRedo());
        }
    }
}
