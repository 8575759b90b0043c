using System;
using System.Windows.Forms;

using MMView;

namespace FreeHandMindMap
{
    /// <summary>
    /// メインフォーム
    /// マインドマップビューを表示し、各機能をつなぐ
    /// </summary>
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();

            AppliMng.MainForm = this;

            // 線の追加/削除はコマンドとして登録する
            DrawablePanel.AddLineCB = new AddLineCallback(AppliMng.AddLineCallback);
            DrawablePanel.RemoveLineCB = new RemoveLineCallback(AppliMng.RemoveLineCallback);

            // 最初の線を描く前にペンを設定する
            MindMapView.SetPen(AppliMng.LineColor, AppliMng.LineWidth);
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // 前回閉じた位置に開く
            Location = Properties.Settings.Default.FormPos;
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Properties.Settings.Default.FormPos = Location;
            Properties.Settings.Default.Save();
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
