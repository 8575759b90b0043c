/*
 * Dialog for the form back colour and node line colour: the panels show AppliMng's values, clicks
 * change only the panels, and OK writes them back before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FreeHandMindMap
{
    public partial class FormSetting : Form
    {
        public FormSetting()
        {
            InitializeComponent();
            UpdateColors();
        }

        private void UpdateColors()
        {
            panelBackColor.BackColor = AppliMng.FormBackColor;
            panelNodeLineColor.BackColor = AppliMng.NodeLineColor;
        }

        private void buttonSettingOK_Click(object sender, EventArgs e)
        {
            AppliMng.FormBackColor = panelBackColor.BackColor;
            AppliMng.NodeLineColor = panelNodeLineColor.BackColor;
            Close();
        }

        /// <summary>
        /// Both colour panels share this handler, so the chosen colour goes to whichever panel
        /// raised the click.
        /// </summary>
        private void panelBackColor_Click(object sender, EventArgs e)
        {
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                (sender as Panel).BackColor = colorDialog1.Color;
            }
        }

        private void buttonDefault_Click(object sender, EventArgs e)
        {
            // Resets AppliMng at once, without waiting for OK, then reloads the panels from it.
            AppliMng.SetDefaultColor();
            UpdateColors();
        }
    }
}
