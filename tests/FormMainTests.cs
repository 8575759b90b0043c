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
    public class FormMainTests : IDisposable
    {
        private readonly FormMain _form;

        public FormMainTests()
        {
            AppliMng.CmdMng.ClearCommand();
            AppliMng.IsUpdateDoc = false;
            _form = new FormMain();
            _form.Show();
        }

        public void Dispose()
        {
            AppliMng.IsUpdateDoc = false;
            _form.Close();
            _form.Dispose();
        }

        private DrawableNode Root
        {
            get { return _form.mindMapView.RootNode; }
        }

        // 利用者のマウス操作と同じく、コントロールのイベントを発生させる
        private static void Mouse(Control target, string on, MouseButtons button, int x, int y)
        {
            typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }

        [Fact]
        public void StartOpensAtSavedPlaceWithRootCentredAndSavesPlaceOnClose()
        {
            Properties.Settings.Default.FormPos = new Point(120, 80);
            using (FormMain form = new FormMain())
            {
                form.Show();
                Assert.Equal(new Point(120, 80), form.Location);

                DrawableNode root = form.mindMapView.RootNode;
                Assert.Same(form, AppliMng.MainForm);
                Assert.InRange(root.Left + root.Width / 2 - form.mindMapView.Width / 2, -1, 1);
                Assert.InRange(root.Top + root.Height / 2 - form.mindMapView.Height / 2, -1, 1);

                form.Location = new Point(200, 150);
                form.Close();
            }
            Properties.Settings.Default.Reload();
            Assert.Equal(new Point(200, 150), Properties.Settings.Default.FormPos);
        }

        [Fact]
        public void StrokeFinishedOnNodeGoesThroughUndoList()
        {
            LineData line = new LineData();
            line.Line = new Point[] { new Point(10, 10), new Point(40, 30) };

            DrawablePanel.AddLineCB(Root, line);

            Assert.Contains(line, Root.Lines);
            Assert.True(AppliMng.CmdMng.IsEnableUndo());
            Assert.True(AppliMng.IsUpdateDoc);

            AppliMng.CmdMng.Undo();
            Assert.Empty(Root.Lines);
        }

        [Fact]
        public void DraggingNodeMovesSubtreeAndStopsOnRelease()
        {
            DrawableNode child = new DrawableNode(Root);
            _form.mindMapView.AddNode(Root, child);
            Point rootPos = Root.Location;
            Point childPos = child.Location;
            _form.Activate();
            Root.Focus();

            Mouse(Root, "OnMouseDown", MouseButtons.Left, 20, 20);
            Mouse(Root, "OnMouseMove", MouseButtons.Left, 30, 25);
            Mouse(Root, "OnMouseUp", MouseButtons.Left, 30, 25);
            Assert.Equal(new Point(rootPos.X + 10, rootPos.Y + 5), Root.Location);
            Assert.Equal(new Point(childPos.X + 10, childPos.Y + 5), child.Location);

            // 離した後のマウス移動ではノードは動かない
            Mouse(Root, "OnMouseMove", MouseButtons.None, 50, 40);
            Assert.Equal(new Point(rootPos.X + 10, rootPos.Y + 5), Root.Location);
        }
    }
}
