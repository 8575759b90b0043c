/*
 * Drives FormMain through its menu items with PerformClick and checks the node tree, the strokes
 * and the undo list that result. Root, _form, Select, Stroke and DragInDrawingMode are inherited
 * from FormTestBase.
 */
using System.Drawing;
using FreeHandMindMap;
using MMView;
using Xunit;

namespace FreeHandMindMap.Tests
{
    public class EditMenuTests : FormTestBase
    {
        [Fact]
        public void AddChildPlacesChildrenBesideParentWithoutOverlap()
        {
            Select(Root);
            _form.menuItemAddChild.PerformClick();
            // A second add must land below the first, not on it, which checks that AddChild stacks
            // each child below its siblings.
            _form.menuItemAddChild.PerformClick();

            Assert.Equal(2, Root.Child.Count);
            DrawableNode first = Root.Child[0];
            DrawableNode second = Root.Child[1];
            Assert.True(_form.mindMapView.Controls.Contains(second));
            Assert.True(first.Left > Root.Right);
            Assert.False(first.Bounds.IntersectsWith(second.Bounds));
            Assert.True(AppliMng.IsUpdateDoc);
        }

        [Fact]
        public void EraseModeDragOverStrokeErasesItThroughUndoList()
        {
            LineData line = Stroke(10, 50, 100, 50);
            // Calling the static callback records the stroke through the handler the form
            // installed, as drawing would.
            DrawablePanel.AddLineCB(Root, line);

            _form.menuItemEraseMode.PerformClick();
            // The drag crosses the stroke at y = 50. Erasing goes through the command list, so the
            // Undo below restores the stroke.
            DragInDrawingMode(Root, new Point(50, 40), new Point(50, 50));

            Assert.Empty(Root.Lines);
            _form.menuItemUndo.PerformClick();
            Assert.Contains(line, Root.Lines);
        }

        [Fact]
        public void ClearStrokesEmptiesNodeAndRecordsNothingForEmptyNode()
        {
            Select(Root);
            // The node has no strokes yet, so clearing must leave nothing to undo.
            _form.menuItemClearLine.PerformClick();
            Assert.False(AppliMng.CmdMng.IsEnableUndo());

            DrawablePanel.AddLineCB(Root, Stroke(10, 10, 40, 30));
            DrawablePanel.AddLineCB(Root, Stroke(50, 10, 80, 30));
            _form.menuItemClearLine.PerformClick();
            Assert.Empty(Root.Lines);

            _form.menuItemUndo.PerformClick();
            Assert.Equal(2, Root.Lines.Count);
        }

        [Fact]
        public void CopiedSubtreePastesTwiceUnderAnotherNodeAndCutDetachesIt()
        {
            Select(Root);
            _form.menuItemAddChild.PerformClick();
            _form.menuItemAddChild.PerformClick();
            DrawableNode source = Root.Child[0];
            DrawableNode target = Root.Child[1];
            Select(source);
            _form.menuItemAddChild.PerformClick();
            DrawableNode sourceChild = source.Child[0];
            DrawablePanel.AddLineCB(source, Stroke(5, 5, 60, 40));
            // The size is changed so the test can check that pasting copies it.
            source.Size = new Size(200, 120);

            _form.menuItemCopy.PerformClick();
            Select(target);
            _form.menuItemPaste.PerformClick();
            // Pasting twice must produce two distinct nodes under target, not the same node
            // attached twice.
            _form.menuItemPaste.PerformClick();

            Assert.Equal(2, target.Child.Count);
            DrawableNode copy = target.Child[0];
            Assert.NotSame(copy, target.Child[1]);
            Assert.Same(target, copy.GetParent());
            DrawableNode copiedChild = copy.Child[0];
            Assert.Same(copy, copiedChild.GetParent());
            Assert.True(_form.mindMapView.Controls.Contains(copiedChild));
            Assert.Equal(source.Size, copy.Size);
            Assert.Equal(sourceChild.Left - source.Left, copiedChild.Left - copy.Left);
            Assert.True(copy.Lines[0].CheckInner(new Point(30, 22)));

            // 貼り付けた後に描いた線も表示される
            DrawablePanel.AddLineCB(copy, Stroke(0, 90, 150, 90));
            using (Bitmap shown = new Bitmap(copy.Width, copy.Height))
            {
                copy.DrawToBitmap(shown, new Rectangle(0, 0, copy.Width, copy.Height));
                // A pixel on the new stroke must be dark, showing that a stroke added after
                // pasting is painted.
                Assert.True(shown.GetPixel(75, 90).R < 100);
            }

            Select(copy);
            _form.menuItemCut.PerformClick();
            Assert.DoesNotContain(copy, target.Child);
            // Cutting hides the node and leaves that same node, not a clone, as the one to paste.
            Assert.False(copy.Visible);
            Assert.Same(copy, AppliMng.CutNode);
        }

        [Fact]
        public void UndoAndRedoWalkEveryEditBackAndForth()
        {
            Select(Root);
            _form.menuItemAddChild.PerformClick();
            DrawablePanel.AddLineCB(Root, Stroke(10, 10, 40, 30));
            _form.menuItemClearLine.PerformClick();

            // Three undos reverse the clear, the stroke and the child in that order; the view then
            // holds only the root.
            for (int i = 0; i < 3; i++) _form.menuItemUndo.PerformClick();
            Assert.Empty(Root.Child);
            Assert.Empty(Root.Lines);
            Assert.Single(_form.mindMapView.Controls);

            // Redo replays them forward, so the child returns and the strokes stay cleared.
            for (int i = 0; i < 3; i++) _form.menuItemRedo.PerformClick();
            Assert.Single(Root.Child);
            Assert.Empty(Root.Lines);
            Assert.Equal(2, _form.mindMapView.Controls.Count);
        }

        [Fact]
        public void PenWidthAppliesToNextStroke()
        {
            // Thick carries a width of 6 in its Tag; the stroke drawn next must use it.
            _form.menuItemPenThick.PerformClick();
            DragInDrawingMode(Root, new Point(10, 10), new Point(40, 30), new Point(70, 10));

            Assert.Equal(6.0f, Root.Lines[0].Width);
        }
    }
}
