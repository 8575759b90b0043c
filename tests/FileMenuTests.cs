/*
 * Tests drive the main form's file and settings menus on the real FormMain that FormTestBase
 * builds for each test. They cover saving and reopening a map, starting a new map, the save prompt
 * on close, and the settings dialog. A modal dialog blocks the test thread until it closes. So
 * before any action that opens one, a test arms AnswerNextDialog, whose timer ticks inside the
 * dialog's message loop and operates the dialog from there.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FreeHandMindMap;
using MMView;
using Xunit;

namespace FreeHandMindMap.Tests
{
    public class FileMenuTests : FormTestBase
    {
        // 次に開くモーダルダイアログを answer で操作する
        private void AnswerNextDialog(Action<Form> answer)
        {
            // This is the Windows Forms timer, so Tick runs on the UI thread and keeps firing
            // while the modal dialog pumps messages.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Only the first modal form other than the main form is answered; each tick
                    // with no such form simply waits for the next one.
                    if (form != _form && form.Modal)
                    {
                        // Stopping before answer keeps the dialog from being handled twice if
                        // answer closes it slowly.
                        timer.Stop();
                        answer(form);
                        return;
                    }
                }
            };
            timer.Start();
        }

        [Fact]
        public void SavedMapOpensBackWithPlacesSizesColoursAndErasableStrokes()
        {
            // GetTempFileName creates an empty file whose path the save then overwrites.
            string path = Path.GetTempFileName();
            Select(Root);
            _form.menuItemAddChild.PerformClick();
            DrawableNode child = Root.Child[0];
            child.Bounds = new Rectangle(500, 40, 220, 130);
            LineData line = Stroke(10, 20, 90, 60);
            line.Color = Color.Blue;
            DrawablePanel.AddLineCB(child, line);

            _form.SaveFile(path);
            // A successful save must clear the changed flag.
            Assert.False(AppliMng.IsUpdateDoc);
            Assert.Contains("<NodeData>", File.ReadAllText(path));

            _form.OpenFile(path);
            DrawableNode loaded = Root.Child[0];
            // Opening rebuilds the tree, so the child is a new object that must still hang under
            // the root.
            Assert.NotSame(child, loaded);
            Assert.Same(Root, loaded.GetParent());
            Assert.Equal(child.Bounds, loaded.Bounds);
            Assert.Equal(line.Line, loaded.Lines[0].Line);
            Assert.Equal(Color.Blue.ToArgb(), loaded.Lines[0].Color.ToArgb());
            // (50,40) lies on the saved segment from (10,20) to (90,60): halfway along x, y is 20
            // + 40/2 = 40.
            Assert.True(loaded.Lines[0].CheckInner(new Point(50, 40)));
            Assert.Equal(path, AppliMng.CurrentFileName);
            // Opening a file starts with an empty undo history.
            Assert.False(AppliMng.CmdMng.IsEnableUndo());
            File.Delete(path);
        }

        [Fact]
        public void NewStartsEmptyMapAndForgetsFileName()
        {
            Select(Root);
            _form.menuItemAddChild.PerformClick();
            AppliMng.CurrentFileName = "old.xml";
            // Clearing the flag means New is tested with no unsaved change pending.
            AppliMng.IsUpdateDoc = false;

            _form.menuItemNew.PerformClick();

            Assert.Empty(Root.Child);
            // After New, the root node is the view's only control.
            Assert.Single(_form.mindMapView.Controls);
            Assert.False(AppliMng.CmdMng.IsEnableUndo());
            Assert.Null(AppliMng.CurrentFileName);
        }

        [Fact]
        public void MovingNodeMarksMapChangedAndClosingThenAsksToSave()
        {
            DrawablePanel.MovedCB(Root, new Point(5, 0));
            Assert.True(AppliMng.IsUpdateDoc);

            // Cancel on the save question must abort the close, so the form stays visible.
            AnswerNextDialog(delegate(Form box) { box.DialogResult = DialogResult.Cancel; });
            _form.Close();

            Assert.True(_form.Visible);
        }

        [Fact]
        public void SettingsDialogDefaultAndOkReachTheView()
        {
            // Red is set first so that the Default button visibly replaces it with WhiteSmoke.
            AppliMng.FormBackColor = Color.Red;
            AnswerNextDialog(delegate(Form setting)
            {
                ((Button)setting.Controls["buttonDefault"]).PerformClick();
                // The colour is changed after Default, so the assertion shows that OK applies the
                // panel's current colour.
                setting.Controls["panelNodeLineColor"].BackColor = Color.Blue;
                ((Button)setting.Controls["buttonSettingOK"]).PerformClick();
            });

            _form.menuItemSetting.PerformClick();

            Assert.Equal(Color.WhiteSmoke, _form.mindMapView.BackColor);
            Assert.Equal(Color.Blue, _form.mindMapView.NodeLine.Color);
        }
    }
}
