/*
 * The main window connects menu items to the mind map view and to the shared state in AppliMng.
 * Menu edits are wrapped in command objects and passed to AppliMng.AddCommand, so AppliMng.CmdMng
 * can undo and redo them. Handlers that change the map set AppliMng.IsUpdateDoc, which ConfirmSave
 * checks before New, Open and closing. The constructor installs static DrawablePanel callbacks, so
 * strokes and node moves also reach AppliMng. Saving writes the tree from the root node as
 * indented UTF-8 XML, and opening rebuilds the view from such a file.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using MMView;

namespace FreeHandMindMap
{
    /// <summary>
    /// メインフォーム
    /// マインドマップビューを表示し、各機能をつなぐ
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// Used for both directions in AddChild: the horizontal gap right of the parent and the
        /// vertical gap below the lowest sibling.
        /// </summary>
        private const int CHILD_SPACE = 24;     // 親ノードと子ノードの間隔

        /// <summary>
        /// Must be read before the constructor overwrites DrawablePanel.MovedCB; otherwise
        /// NodeMoved would call itself instead of the view's original handler.
        /// </summary>
        private MovedCallback _viewMovedCB;     // ビューが登録したノード移動時のコールバック

        public FormMain()
        {
            InitializeComponent();

            AppliMng.MainForm = this;

            // 線の追加/削除はコマンドとして登録する
            DrawablePanel.AddLineCB = new AddLineCallback(AppliMng.AddLineCallback);
            // These are set through the class name, so they apply to every DrawablePanel, not just
            // the panels in this form's view.
            DrawablePanel.RemoveLineCB = new RemoveLineCallback(AppliMng.RemoveLineCallback);

            // 最初の線を描く前にペンを設定する
            MindMapView.SetPen(AppliMng.LineColor, AppliMng.LineWidth);

            // ノードの移動/リサイズもドキュメントの更新とする
            _viewMovedCB = DrawablePanel.MovedCB;
            // This wraps the earlier callback rather than replacing it, so node movement still
            // works and the document is also flagged as changed.
            DrawablePanel.MovedCB = new MovedCallback(NodeMoved);

            // Application.Idle is static and would keep this form referenced, so FormClosed
            // removes the handler. A new delegate for the same instance and method compares equal,
            // so that removal matches this one.
            Application.Idle += new EventHandler(Application_Idle);
        }

        // 元に戻す/やり直しはできる時だけ有効にする
        private void Application_Idle(object sender, EventArgs e)
        {
            // Recomputed each time the message loop goes idle, so the items follow every change to
            // the command list without each handler updating them.
            menuItemUndo.Enabled = AppliMng.CmdMng.IsEnableUndo();
            menuItemRedo.Enabled = AppliMng.CmdMng.IsEnableRedo();
        }

        private void NodeMoved(Control sender, Point moveVec)
        {
            // The original move handling runs first; the flag is set only after the move has been
            // applied.
            _viewMovedCB(sender, moveVec);
            AppliMng.IsUpdateDoc = true;
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // 前回閉じた位置に開く
            Location = Properties.Settings.Default.FormPos;
        }

        /// <summary>
        /// Closing is cancelled when the user picks Cancel, or picks Yes but then dismisses the
        /// Save As dialog.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !ConfirmSave();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Idle -= new EventHandler(Application_Idle);
            // Stores the last position so FormMain_Load can restore it on the next start; the
            // designer sets StartPosition to Manual so that Location is honoured.
            Properties.Settings.Default.FormPos = Location;
            Properties.Settings.Default.Save();
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so Exit gets the same unsaved-changes prompt as the
            // window's close button.
            Close();
        }

        /// <summary>
        /// 変更されていれば保存するか尋ねる
        /// </summary>
        /// <returns>続けてよいかどうか</returns>
        private bool ConfirmSave()
        {
            if (!AppliMng.IsUpdateDoc)
                return true;

            switch (MessageBox.Show(this, "変更を保存しますか?", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    // Save can itself return false when it falls back to Save As and that dialog
                    // is dismissed, so the caller stops.
                    return Save();
                case DialogResult.No:
                    return true;
                default:
                    return false;
            }
        }

        // 上書き保存。ファイル名がなければ名前を尋ねる
        private bool Save()
        {
            // The name is null before the first save and after New, so the user is asked for a
            // path.
            if (AppliMng.CurrentFileName == null)
                return SaveAs();

            SaveFile(AppliMng.CurrentFileName);
            return true;
        }

        private bool SaveAs()
        {
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                return false;

            SaveFile(saveFileDialog.FileName);
            return true;
        }

        /// <summary>
        /// マインドマップをXMLファイルに書き出す
        /// </summary>
        public void SaveFile(string path)
        {
            // The using block closes the file. CurrentFileName and IsUpdateDoc change only after
            // writing succeeds, so if writing throws, the document stays marked as unsaved.
            using (XmlTextWriter xtw = new XmlTextWriter(path, Encoding.UTF8))
            {
                xtw.Formatting = Formatting.Indented;
                xtw.WriteStartDocument();
                mindMapView.RootNode.OutputXml(xtw);
                xtw.WriteEndDocument();
            }
            AppliMng.CurrentFileName = path;
            AppliMng.IsUpdateDoc = false;
        }

        /// <summary>
        /// XMLファイルからマインドマップを読み込む
        /// </summary>
        public void OpenFile(string path)
        {
            XmlDocument doc = new XmlDocument();
            // Load, and CreateFromXml as the argument, both run before the view is touched. A file
            // that can't be read or parsed therefore throws with the current map and undo history
            // left in place.
            doc.Load(path);
            mindMapView.ClearAndCreateNodeTree(DrawableNode.CreateFromXml(doc.DocumentElement));

            // Old commands hold references to nodes of the replaced tree, so the history is
            // dropped together with the tree.
            AppliMng.CmdMng.ClearCommand();
            AppliMng.CurrentFileName = path;
            AppliMng.IsUpdateDoc = false;
        }

        private void menuItemNew_Click(object sender, EventArgs e)
        {
            if (!ConfirmSave())
                return;

            // New runs as CmdNewFile through the command list. The tests show that executing it
            // leaves neither undo nor redo available, so New can't be undone.
            AppliMng.AddCommand(new CmdNewFile(mindMapView));
            AppliMng.CurrentFileName = null;
            AppliMng.IsUpdateDoc = false;
        }

        private void menuItemOpen_Click(object sender, EventArgs e)
        {
            // The && short-circuits, so the file dialog is shown only after unsaved changes are
            // saved or discarded.
            if (ConfirmSave() && openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                OpenFile(openFileDialog.FileName);
            }
        }

        private void menuItemSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void menuItemSaveAs_Click(object sender, EventArgs e)
        {
            SaveAs();
        }

        private void menuItemSetting_Click(object sender, EventArgs e)
        {
            using (FormSetting form = new FormSetting())
            {
                form.ShowDialog(this);
            }
            // 「default」は OK を押さなくても反映されるので、閉じ方によらず適用する
            mindMapView.BackColor = AppliMng.FormBackColor;
            mindMapView.NodeLine.Color = AppliMng.NodeLineColor;
            // Refresh repaints at once, so the new back color and node-line color appear.
            mindMapView.Refresh();
        }

        // 選択中のノードがビューから外されたら、ルートノードを選択し直す
        // (Mono ではフォーカスを持つコントロールが外されるとキー入力が届かなくなる)
        private void mindMapView_ControlRemoved(object sender, ControlEventArgs e)
        {
            // The Contains check keeps focus from moving to a root node that is not currently a
            // child of the view.
            if (e.Control.ContainsFocus && mindMapView.Controls.Contains(mindMapView.RootNode))
            {
                mindMapView.RootNode.Focus();
            }
        }

        private void menuItemUndo_Click(object sender, EventArgs e)
        {
            AppliMng.CmdMng.Undo();
            // The document is flagged as changed after any undo, even one that returns it to its
            // saved state.
            AppliMng.IsUpdateDoc = true;
        }

        private void menuItemRedo_Click(object sender, EventArgs e)
        {
            AppliMng.CmdMng.Redo();
            AppliMng.IsUpdateDoc = true;
        }

        private void menuItemCut_Click(object sender, EventArgs e)
        {
            // Null when no node is active; each edit handler then does nothing.
            DrawableNode node = mindMapView.GetActiveDrawableNode();
            // ルートノードには親がないので切り取れない
            if (node == null || node.GetParent() == null)
                return;

            AppliMng.AddCommand(new CmdCutNode(mindMapView, node.GetParent(), node));
            // The cut node itself is stored, not a copy. Paste clones it each time, so it can be
            // pasted repeatedly.
            AppliMng.SetCutNode(node);
            AppliMng.IsUpdateDoc = true;
        }

        private void menuItemCopy_Click(object sender, EventArgs e)
        {
            DrawableNode node = mindMapView.GetActiveDrawableNode();
            if (node == null)
                return;

            // Copy stores a duplicate, so later edits to the source don't change what gets pasted.
            // It registers no command and doesn't flag the document.
            DrawableNode copy = new DrawableNode();
            node.CopyTo(copy);
            AppliMng.SetCutNode(copy);
        }

        private void menuItemPaste_Click(object sender, EventArgs e)
        {
            DrawableNode parent = mindMapView.GetActiveDrawableNode();
            if (parent == null || AppliMng.CutNode == null)
                return;

            // 同じノードを二度つながないよう、貼り付けるたびに複製する
            DrawableNode node = new DrawableNode(parent);
            // Per the tests, the clone carries the source's size, strokes and child nodes.
            AppliMng.CutNode.CopyTo(node);
            AddChild(parent, node, new CmdPasteNode(mindMapView, parent, node));
        }

        private void menuItemAddChild_Click(object sender, EventArgs e)
        {
            DrawableNode parent = mindMapView.GetActiveDrawableNode();
            if (parent == null)
                return;

            // The new node is given its parent when constructed; AddChild then positions it and
            // registers the command.
            DrawableNode node = new DrawableNode(parent);
            AddChild(parent, node, new CmdCreateNode(mindMapView, parent, node));
        }

        // 子ノードを親の右、兄弟ノードの下に置いてからコマンドを登録する
        private void AddChild(DrawableNode parent, DrawableNode node, CmdAppBase cmd)
        {
            // Example: parent Left 100, Top 50, Right 180, with siblings whose Bottoms are 90 and
            // 140, gives X = 204 and Y = max(50, 114, 164) = 164. With no siblings, the child is
            // top-aligned with the parent at Y = 50.
            Point pos = new Point(parent.Right + CHILD_SPACE, parent.Top);
            foreach (DrawableNode sibling in parent.Child)
            {
                pos.Y = Math.Max(pos.Y, sibling.Bottom + CHILD_SPACE);
            }
            // The offset uses node's old Left and Top, so it must be computed before Location
            // changes. It shifts a pasted subtree's descendants by the same amount, keeping their
            // layout relative to node.
            DrawableNode.MoveChild(node, new Point(pos.X - node.Left, pos.Y - node.Top));
            node.Location = pos;

            // The command is registered only after the node has its final position.
            AppliMng.AddCommand(cmd);
            AppliMng.IsUpdateDoc = true;
        }

        private void menuItemClearLine_Click(object sender, EventArgs e)
        {
            DrawableNode node = mindMapView.GetActiveDrawableNode();
            if (node == null)
                return;

            // For a node with no strokes, the command list is left unchanged (see the tests), but
            // the document is still flagged as modified.
            AppliMng.AddCommand(new CmdClearAllLine(node));
            AppliMng.IsUpdateDoc = true;
        }

        private void menuItemEraseMode_CheckedChanged(object sender, EventArgs e)
        {
            // CheckOnClick toggles Checked, so this runs on every click. The flag is static, so it
            // covers every panel.
            DrawablePanel.EraseMode = menuItemEraseMode.Checked;
        }

        private void menuItemPenColor_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current color; cancelling leaves the pen unchanged.
            colorDialogPen.Color = AppliMng.LineColor;
            if (colorDialogPen.ShowDialog(this) == DialogResult.OK)
            {
                AppliMng.LineColor = colorDialogPen.Color;
                MindMapView.SetPen(AppliMng.LineColor, AppliMng.LineWidth);
            }
        }

        // 太さは各メニュー項目の Tag に持たせている
        private void menuItemPenWidth_Click(object sender, EventArgs e)
        {
            // The designer stores boxed float literals 1F, 3F and 6F in Tag. Unboxing needs
            // exactly float, so a Tag of any other type throws InvalidCastException.
            AppliMng.LineWidth = (float)((ToolStripItem)sender).Tag;
            MindMapView.SetPen(AppliMng.LineColor, AppliMng.LineWidth);
        }
    }
}
