namespace FreeHandMindMap
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mindMapView = new MMView.MindMapView();
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorFile = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorEdit1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorEdit2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemAddChild = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemClearLine = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEraseMode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPenColor = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorPen = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemPenThin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPenNormal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPenThick = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.colorDialogPen = new System.Windows.Forms.ColorDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.menuStripMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mindMapView
            // 
            this.mindMapView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mindMapView.Location = new System.Drawing.Point(0, 24);
            this.mindMapView.Name = "mindMapView";
            this.mindMapView.Size = new System.Drawing.Size(784, 537);
            this.mindMapView.TabIndex = 0;
            this.mindMapView.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.mindMapView_ControlRemoved);
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFile,
            this.menuItemEdit,
            this.menuItemPen,
            this.menuItemSetting});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(784, 24);
            this.menuStripMain.TabIndex = 1;
            // 
            // menuItemFile
            // 
            this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNew,
            this.menuItemOpen,
            this.menuItemSave,
            this.menuItemSaveAs,
            this.toolStripSeparatorFile,
            this.menuItemExit});
            this.menuItemFile.Name = "menuItemFile";
            this.menuItemFile.Size = new System.Drawing.Size(66, 20);
            this.menuItemFile.Text = "ファイル(&F)";
            // 
            // menuItemNew
            // 
            this.menuItemNew.Name = "menuItemNew";
            this.menuItemNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.menuItemNew.Size = new System.Drawing.Size(200, 22);
            this.menuItemNew.Text = "新規作成(&N)";
            this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
            // 
            // menuItemOpen
            // 
            this.menuItemOpen.Name = "menuItemOpen";
            this.menuItemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menuItemOpen.Size = new System.Drawing.Size(200, 22);
            this.menuItemOpen.Text = "開く(&O)...";
            this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
            // 
            // menuItemSave
            // 
            this.menuItemSave.Name = "menuItemSave";
            this.menuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menuItemSave.Size = new System.Drawing.Size(200, 22);
            this.menuItemSave.Text = "上書き保存(&S)";
            this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // menuItemSaveAs
            // 
            this.menuItemSaveAs.Name = "menuItemSaveAs";
            this.menuItemSaveAs.Size = new System.Drawing.Size(200, 22);
            this.menuItemSaveAs.Text = "名前を付けて保存(&A)...";
            this.menuItemSaveAs.Click += new System.EventHandler(this.menuItemSaveAs_Click);
            // 
            // toolStripSeparatorFile
            // 
            this.toolStripSeparatorFile.Name = "toolStripSeparatorFile";
            this.toolStripSeparatorFile.Size = new System.Drawing.Size(197, 6);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Name = "menuItemExit";
            this.menuItemExit.Size = new System.Drawing.Size(200, 22);
            this.menuItemExit.Text = "終了(&X)";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItemEdit
            // 
            this.menuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemUndo,
            this.menuItemRedo,
            this.toolStripSeparatorEdit1,
            this.menuItemCut,
            this.menuItemCopy,
            this.menuItemPaste,
            this.toolStripSeparatorEdit2,
            this.menuItemAddChild,
            this.menuItemClearLine,
            this.menuItemEraseMode});
            this.menuItemEdit.Name = "menuItemEdit";
            this.menuItemEdit.Size = new System.Drawing.Size(57, 20);
            this.menuItemEdit.Text = "編集(&E)";
            // 
            // menuItemUndo
            // 
            this.menuItemUndo.Name = "menuItemUndo";
            this.menuItemUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.menuItemUndo.Size = new System.Drawing.Size(200, 22);
            this.menuItemUndo.Text = "元に戻す(&U)";
            this.menuItemUndo.Click += new System.EventHandler(this.menuItemUndo_Click);
            // 
            // menuItemRedo
            // 
            this.menuItemRedo.Name = "menuItemRedo";
            this.menuItemRedo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.menuItemRedo.Size = new System.Drawing.Size(200, 22);
            this.menuItemRedo.Text = "やり直し(&R)";
            this.menuItemRedo.Click += new System.EventHandler(this.menuItemRedo_Click);
            // 
            // menuItemCut
            // 
            this.menuItemCut.Name = "menuItemCut";
            this.menuItemCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.menuItemCut.Size = new System.Drawing.Size(200, 22);
            this.menuItemCut.Text = "切り取り(&T)";
            this.menuItemCut.Click += new System.EventHandler(this.menuItemCut_Click);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Name = "menuItemCopy";
            this.menuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.menuItemCopy.Size = new System.Drawing.Size(200, 22);
            this.menuItemCopy.Text = "コピー(&C)";
            this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
            // 
            // menuItemPaste
            // 
            this.menuItemPaste.Name = "menuItemPaste";
            this.menuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.menuItemPaste.Size = new System.Drawing.Size(200, 22);
            this.menuItemPaste.Text = "貼り付け(&P)";
            this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
            // 
            // menuItemAddChild
            // 
            this.menuItemAddChild.Name = "menuItemAddChild";
            this.menuItemAddChild.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.menuItemAddChild.Size = new System.Drawing.Size(200, 22);
            this.menuItemAddChild.Text = "子ノードを追加(&A)";
            this.menuItemAddChild.Click += new System.EventHandler(this.menuItemAddChild_Click);
            // 
            // menuItemClearLine
            // 
            this.menuItemClearLine.Name = "menuItemClearLine";
            this.menuItemClearLine.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.menuItemClearLine.Size = new System.Drawing.Size(200, 22);
            this.menuItemClearLine.Text = "線をすべて消去(&L)";
            this.menuItemClearLine.Click += new System.EventHandler(this.menuItemClearLine_Click);
            // 
            // menuItemEraseMode
            // 
            this.menuItemEraseMode.CheckOnClick = true;
            this.menuItemEraseMode.Name = "menuItemEraseMode";
            this.menuItemEraseMode.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.menuItemEraseMode.Size = new System.Drawing.Size(200, 22);
            this.menuItemEraseMode.Text = "消しゴムモード(&E)";
            this.menuItemEraseMode.CheckedChanged += new System.EventHandler(this.menuItemEraseMode_CheckedChanged);
            // 
            // menuItemPen
            // 
            this.menuItemPen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemPenColor,
            this.toolStripSeparatorPen,
            this.menuItemPenThin,
            this.menuItemPenNormal,
            this.menuItemPenThick});
            this.menuItemPen.Name = "menuItemPen";
            this.menuItemPen.Size = new System.Drawing.Size(53, 20);
            this.menuItemPen.Text = "ペン(&P)";
            // 
            // menuItemPenColor
            // 
            this.menuItemPenColor.Name = "menuItemPenColor";
            this.menuItemPenColor.Size = new System.Drawing.Size(200, 22);
            this.menuItemPenColor.Text = "色(&C)...";
            this.menuItemPenColor.Click += new System.EventHandler(this.menuItemPenColor_Click);
            // 
            // menuItemPenThin
            // 
            this.menuItemPenThin.Name = "menuItemPenThin";
            this.menuItemPenThin.Size = new System.Drawing.Size(200, 22);
            this.menuItemPenThin.Tag = 1F;
            this.menuItemPenThin.Text = "細い(&1)";
            this.menuItemPenThin.Click += new System.EventHandler(this.menuItemPenWidth_Click);
            // 
            // menuItemPenNormal
            // 
            this.menuItemPenNormal.Name = "menuItemPenNormal";
            this.menuItemPenNormal.Size = new System.Drawing.Size(200, 22);
            this.menuItemPenNormal.Tag = 3F;
            this.menuItemPenNormal.Text = "普通(&3)";
            this.menuItemPenNormal.Click += new System.EventHandler(this.menuItemPenWidth_Click);
            // 
            // menuItemPenThick
            // 
            this.menuItemPenThick.Name = "menuItemPenThick";
            this.menuItemPenThick.Size = new System.Drawing.Size(200, 22);
            this.menuItemPenThick.Tag = 6F;
            this.menuItemPenThick.Text = "太い(&6)";
            this.menuItemPenThick.Click += new System.EventHandler(this.menuItemPenWidth_Click);
            // 
            // toolStripSeparatorEdit1
            // 
            this.toolStripSeparatorEdit1.Name = "toolStripSeparatorEdit1";
            this.toolStripSeparatorEdit1.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripSeparatorEdit2
            // 
            this.toolStripSeparatorEdit2.Name = "toolStripSeparatorEdit2";
            this.toolStripSeparatorEdit2.Size = new System.Drawing.Size(197, 6);
            // 
            // toolStripSeparatorPen
            // 
            this.toolStripSeparatorPen.Name = "toolStripSeparatorPen";
            this.toolStripSeparatorPen.Size = new System.Drawing.Size(197, 6);
            // 
            // menuItemSetting
            // 
            this.menuItemSetting.Name = "menuItemSetting";
            this.menuItemSetting.Size = new System.Drawing.Size(57, 20);
            this.menuItemSetting.Text = "設定(&S)";
            this.menuItemSetting.Click += new System.EventHandler(this.menuItemSetting_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "XMLファイル (*.xml)|*.xml";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "xml";
            this.saveFileDialog.Filter = "XMLファイル (*.xml)|*.xml";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.mindMapView);
            this.Controls.Add(this.menuStripMain);
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FreeHandMindMap";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal MMView.MindMapView mindMapView;
        internal System.Windows.Forms.MenuStrip menuStripMain;
        internal System.Windows.Forms.ToolStripMenuItem menuItemFile;
        internal System.Windows.Forms.ToolStripMenuItem menuItemNew;
        internal System.Windows.Forms.ToolStripMenuItem menuItemOpen;
        internal System.Windows.Forms.ToolStripMenuItem menuItemSave;
        internal System.Windows.Forms.ToolStripMenuItem menuItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFile;
        internal System.Windows.Forms.ToolStripMenuItem menuItemExit;
        internal System.Windows.Forms.ToolStripMenuItem menuItemEdit;
        internal System.Windows.Forms.ToolStripMenuItem menuItemUndo;
        internal System.Windows.Forms.ToolStripMenuItem menuItemRedo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorEdit1;
        internal System.Windows.Forms.ToolStripMenuItem menuItemCut;
        internal System.Windows.Forms.ToolStripMenuItem menuItemCopy;
        internal System.Windows.Forms.ToolStripMenuItem menuItemPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorEdit2;
        internal System.Windows.Forms.ToolStripMenuItem menuItemAddChild;
        internal System.Windows.Forms.ToolStripMenuItem menuItemClearLine;
        internal System.Windows.Forms.ToolStripMenuItem menuItemEraseMode;
        internal System.Windows.Forms.ToolStripMenuItem menuItemPen;
        internal System.Windows.Forms.ToolStripMenuItem menuItemPenColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorPen;
        internal System.Windows.Forms.ToolStripMenuItem menuItemPenThin;
        internal System.Windows.Forms.ToolStripMenuItem menuItemPenNormal;
        internal System.Windows.Forms.ToolStripMenuItem menuItemPenThick;
        internal System.Windows.Forms.ToolStripMenuItem menuItemSetting;
        private System.Windows.Forms.ColorDialog colorDialogPen;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
    }
}
