namespace FreeHandMindMap
{
    partial class FormSetting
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
            this.labelBackColor = new System.Windows.Forms.Label();
            this.panelBackColor = new System.Windows.Forms.Panel();
            this.labelNodeLineColor = new System.Windows.Forms.Label();
            this.panelNodeLineColor = new System.Windows.Forms.Panel();
            this.buttonSettingOK = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.buttonDefault = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelBackColor
            // 
            this.labelBackColor.AutoSize = true;
            this.labelBackColor.Location = new System.Drawing.Point(8, 8);
            this.labelBackColor.Name = "labelBackColor";
            this.labelBackColor.Size = new System.Drawing.Size(41, 12);
            this.labelBackColor.TabIndex = 0;
            this.labelBackColor.Text = "背景色";
            // 
            // panelBackColor
            // 
            this.panelBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBackColor.Location = new System.Drawing.Point(104, 8);
            this.panelBackColor.Name = "panelBackColor";
            this.panelBackColor.Size = new System.Drawing.Size(24, 16);
            this.panelBackColor.TabIndex = 1;
            this.panelBackColor.Click += new System.EventHandler(this.panelBackColor_Click);
            // 
            // labelNodeLineColor
            // 
            this.labelNodeLineColor.AutoSize = true;
            this.labelNodeLineColor.Location = new System.Drawing.Point(8, 32);
            this.labelNodeLineColor.Name = "labelNodeLineColor";
            this.labelNodeLineColor.Size = new System.Drawing.Size(85, 12);
            this.labelNodeLineColor.TabIndex = 2;
            this.labelNodeLineColor.Text = "ノードラインカラー";
            // 
            // panelNodeLineColor
            // 
            this.panelNodeLineColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelNodeLineColor.Location = new System.Drawing.Point(104, 32);
            this.panelNodeLineColor.Name = "panelNodeLineColor";
            this.panelNodeLineColor.Size = new System.Drawing.Size(24, 16);
            this.panelNodeLineColor.TabIndex = 2;
            this.panelNodeLineColor.Click += new System.EventHandler(this.panelBackColor_Click);
            // 
            // buttonSettingOK
            // 
            this.buttonSettingOK.Location = new System.Drawing.Point(168, 56);
            this.buttonSettingOK.Name = "buttonSettingOK";
            this.buttonSettingOK.Size = new System.Drawing.Size(75, 23);
            this.buttonSettingOK.TabIndex = 3;
            this.buttonSettingOK.Text = "OK";
            this.buttonSettingOK.UseVisualStyleBackColor = true;
            this.buttonSettingOK.Click += new System.EventHandler(this.buttonSettingOK_Click);
            // 
            // buttonDefault
            // 
            this.buttonDefault.Location = new System.Drawing.Point(168, 8);
            this.buttonDefault.Name = "buttonDefault";
            this.buttonDefault.Size = new System.Drawing.Size(75, 23);
            this.buttonDefault.TabIndex = 4;
            this.buttonDefault.Text = "default";
            this.buttonDefault.UseVisualStyleBackColor = true;
            this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 86);
            this.Controls.Add(this.buttonDefault);
            this.Controls.Add(this.buttonSettingOK);
            this.Controls.Add(this.panelNodeLineColor);
            this.Controls.Add(this.labelNodeLineColor);
            this.Controls.Add(this.panelBackColor);
            this.Controls.Add(this.labelBackColor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormSetting";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelBackColor;
        private System.Windows.Forms.Panel panelBackColor;
        private System.Windows.Forms.Label labelNodeLineColor;
        private System.Windows.Forms.Panel panelNodeLineColor;
        private System.Windows.Forms.Button buttonSettingOK;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Button buttonDefault;
    }
}
