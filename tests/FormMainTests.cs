/*
 * Provides a shared test base for the main form plus tests of its startup and its mouse handling.
 * FormTestBase resets AppliMng's static state and DrawablePanel's erase mode, then creates and
 * shows a fresh FormMain for each test. Its helpers raise Control's protected event methods
 * through reflection, so input takes the same path as a user's. The tests check the saved window
 * position and root centring, undoable and thinned strokes, and dragging a node together with its
 * subtree.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using FreeHandMindMap;
using MMView;
using Xunit;

// AppliMng と DrawablePanel は静的な状態を持つので、テストは一つずつ走らせる
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FreeHandMindMap.Tests
{
    /// <summary>
    /// 表示した FormMain を一つ持つテストの基底。AppliMng の状態は毎回戻す
    /// </summary>
    public abstract class FormTestBase : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own form.
        /// </summary>
        protected readonly FormMain _form;

        /// <summary>
        /// The static state is reset before the form is built, so the new form starts from
        /// defaults.
        /// </summary>
        protected FormTestBase()
        {
            AppliMng.CmdMng.ClearCommand();
            AppliMng.IsUpdateDoc = false;
            AppliMng.SetCutNode(null);
            AppliMng.LineWidth = 3.0f;
            AppliMng.SetDefaultColor();
            AppliMng.CurrentFileName = null;
            DrawablePanel.EraseMode = false;
            _form = new FormMain();
            _form.Show();
        }

        public void Dispose()
        {
            // Clearing the changed flag keeps Close from stopping at a save question, which would
            // block the test run.
            AppliMng.IsUpdateDoc = false;
            _form.Close();
            _form.Dispose();
        }

        protected DrawableNode Root
        {
            get { return _form.mindMapView.RootNode; }
        }

        // 利用者の操作と同じく、コントロールのイベントを発生させる
        protected static void Raise(Control target, string on, EventArgs e)
        {
            // GetMethod finds protected members such as "OnMouseDown" by exact name. A misspelt
            // name returns null, and Invoke then throws.
            typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, new object[] { e });
        }

        protected static void Mouse(Control target, string on, MouseButtons button, int x, int y)
        {
            // Click count is 1 and wheel delta is 0.
            Raise(target, on, new MouseEventArgs(button, 1, x, y, 0));
        }

        // ノードを選んでダブルクリックで描画モードにし、点を順にたどってドラッグする
        protected void DragInDrawingMode(DrawableNode node, params Point[] points)
        {
            // The first double click enters drawing mode and the final one leaves it. Points must
            // hold at least one entry, because the first point is used for the button press.
            Select(node);
            Raise(node, "OnDoubleClick", EventArgs.Empty);
            Mouse(node, "OnMouseDown", MouseButtons.Left, points[0].X, points[0].Y);
            foreach (Point p in points)
            {
                Mouse(node, "OnMouseMove", MouseButtons.Left, p.X, p.Y);
            }
            Point last = points[points.Length - 1];
            Mouse(node, "OnMouseUp", MouseButtons.Left, last.X, last.Y);
            Raise(node, "OnDoubleClick", EventArgs.Empty);
        }

        protected void Select(DrawableNode node)
        {
            // The form is activated first, so that setting ActiveControl makes the node the
            // focused one.
            _form.Activate();
            _form.mindMapView.ActiveControl = node;
        }

        protected static LineData Stroke(int x1, int y1, int x2, int y2)
        {
            LineData line = new LineData();
            line.Line = new Point[] { new Point(x1, y1), new Point(x2, y2) };
            return line;
        }
    }

    public class FormMainTests : FormTestBase
    {
        [Fact]
        public void StartOpensAtSavedPlaceWithRootCentredAndSavesPlaceOnClose()
        {
            // The position is stored before the second form is built, so its load must read it
            // back.
            Properties.Settings.Default.FormPos = new Point(120, 80);
            // Dispose on leaving the using block frees the second form, and the base still owns
            // _form.
            using (FormMain form = new FormMain())
            {
                form.Show();
                Assert.Equal(new Point(120, 80), form.Location);

                DrawableNode root = form.mindMapView.RootNode;
                Assert.Same(form, AppliMng.MainForm);
                // The root's centre must sit within one pixel of the view's centre, which allows
                // for integer halving.
                Assert.InRange(root.Left + root.Width / 2 - form.mindMapView.Width / 2, -1, 1);
                Assert.InRange(root.Top + root.Height / 2 - form.mindMapView.Height / 2, -1, 1);

                form.Location = new Point(200, 150);
                form.Close();
            }
            // Reload re-reads the persisted settings, proving that Close itself saved the new
            // place.
            Properties.Settings.Default.Reload();
            Assert.Equal(new Point(200, 150), Properties.Settings.Default.FormPos);
        }

        [Fact]
        public void StrokeFinishedOnNodeGoesThroughUndoList()
        {
            LineData line = Stroke(10, 10, 40, 30);

            DrawablePanel.AddLineCB(Root, line);

            Assert.Contains(line, Root.Lines);
            Assert.True(AppliMng.CmdMng.IsEnableUndo());
            Assert.True(AppliMng.IsUpdateDoc);

            AppliMng.CmdMng.Undo();
            Assert.Empty(Root.Lines);

            // マウスで引いた線は、曲がり角を残して間引かれる
            DragInDrawingMode(Root, new Point(10, 10), new Point(20, 10), new Point(30, 10),
                new Point(30, 20), new Point(30, 30));
            // Of five points, (20,10) and (30,20) sit mid-way on straight runs and are dropped.
            // The corner (30,10) and both ends stay.
            Assert.Equal(new[] { new Point(10, 10), new Point(30, 10), new Point(30, 30) },
                Root.Lines[0].Line);
        }

        [Fact]
        public void DraggingNodeMovesSubtreeAndStopsOnRelease()
        {
            DrawableNode child = new DrawableNode(Root);
            _form.mindMapView.AddNode(Root, child);
            Point rootPos = Root.Location;
            Point childPos = child.Location;
            Select(Root);

            Mouse(Root, "OnMouseDown", MouseButtons.Left, 20, 20);
            Mouse(Root, "OnMouseMove", MouseButtons.Left, 30, 25);
            Mouse(Root, "OnMouseUp", MouseButtons.Left, 30, 25);
            // Pressing at (20,20) and moving to (30,25) gives an offset of (10,5), applied to the
            // root and its child alike.
            Assert.Equal(new Point(rootPos.X + 10, rootPos.Y + 5), Root.Location);
            Assert.Equal(new Point(childPos.X + 10, childPos.Y + 5), child.Location);

            // 離した後のマウス移動ではノードは動かない
            Mouse(Root, "OnMouseMove", MouseButtons.None, 50, 40);
            Assert.Equal(new Point(rootPos.X + 10, rootPos.Y + 5), Root.Location);
        }
    }
}
