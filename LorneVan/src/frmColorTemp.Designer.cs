namespace LorneVan
{
    partial class frmColorTemp
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbColorTemp = new System.Windows.Forms.ComboBox();
            this.input60Hz_R = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.input60Hz_G = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.input60Hz_B = new System.Windows.Forms.NumericUpDown();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnConfig = new System.Windows.Forms.Button();
            this.lb60Hz = new System.Windows.Forms.Label();
            this.lb50Hz = new System.Windows.Forms.Label();
            this.input50Hz_B = new System.Windows.Forms.NumericUpDown();
            this.input50Hz_G = new System.Windows.Forms.NumericUpDown();
            this.input50Hz_R = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.input60Hz_R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input60Hz_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input60Hz_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input50Hz_B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input50Hz_G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.input50Hz_R)).BeginInit();
            this.SuspendLayout();
            // 
            // cbColorTemp
            // 
            this.cbColorTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbColorTemp.FormattingEnabled = true;
            this.cbColorTemp.Location = new System.Drawing.Point(12, 12);
            this.cbColorTemp.Name = "cbColorTemp";
            this.cbColorTemp.Size = new System.Drawing.Size(84, 20);
            this.cbColorTemp.TabIndex = 0;
            this.cbColorTemp.SelectedIndexChanged += new System.EventHandler(this.cbColorTemp_SelectedIndexChanged);
            // 
            // input60Hz_R
            // 
            this.input60Hz_R.Location = new System.Drawing.Point(51, 57);
            this.input60Hz_R.Name = "input60Hz_R";
            this.input60Hz_R.Size = new System.Drawing.Size(48, 21);
            this.input60Hz_R.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(65, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "R";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(151, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "G";
            // 
            // input60Hz_G
            // 
            this.input60Hz_G.Location = new System.Drawing.Point(135, 57);
            this.input60Hz_G.Name = "input60Hz_G";
            this.input60Hz_G.Size = new System.Drawing.Size(48, 21);
            this.input60Hz_G.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(234, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "B";
            // 
            // input60Hz_B
            // 
            this.input60Hz_B.Location = new System.Drawing.Point(217, 57);
            this.input60Hz_B.Name = "input60Hz_B";
            this.input60Hz_B.Size = new System.Drawing.Size(48, 21);
            this.input60Hz_B.TabIndex = 5;
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(120, 111);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(63, 23);
            this.btnPreview.TabIndex = 7;
            this.btnPreview.Text = "预览";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnConfig
            // 
            this.btnConfig.Location = new System.Drawing.Point(202, 111);
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Size = new System.Drawing.Size(63, 23);
            this.btnConfig.TabIndex = 8;
            this.btnConfig.Text = "保存";
            this.btnConfig.UseVisualStyleBackColor = true;
            this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
            // 
            // lb60Hz
            // 
            this.lb60Hz.AutoSize = true;
            this.lb60Hz.Location = new System.Drawing.Point(9, 62);
            this.lb60Hz.Name = "lb60Hz";
            this.lb60Hz.Size = new System.Drawing.Size(29, 12);
            this.lb60Hz.TabIndex = 9;
            this.lb60Hz.Text = "60Hz";
            // 
            // lb50Hz
            // 
            this.lb50Hz.AutoSize = true;
            this.lb50Hz.Location = new System.Drawing.Point(9, 89);
            this.lb50Hz.Name = "lb50Hz";
            this.lb50Hz.Size = new System.Drawing.Size(29, 12);
            this.lb50Hz.TabIndex = 13;
            this.lb50Hz.Text = "50Hz";
            // 
            // input50Hz_B
            // 
            this.input50Hz_B.Location = new System.Drawing.Point(217, 84);
            this.input50Hz_B.Name = "input50Hz_B";
            this.input50Hz_B.Size = new System.Drawing.Size(48, 21);
            this.input50Hz_B.TabIndex = 12;
            // 
            // input50Hz_G
            // 
            this.input50Hz_G.Location = new System.Drawing.Point(135, 84);
            this.input50Hz_G.Name = "input50Hz_G";
            this.input50Hz_G.Size = new System.Drawing.Size(48, 21);
            this.input50Hz_G.TabIndex = 11;
            // 
            // input50Hz_R
            // 
            this.input50Hz_R.Location = new System.Drawing.Point(51, 84);
            this.input50Hz_R.Name = "input50Hz_R";
            this.input50Hz_R.Size = new System.Drawing.Size(48, 21);
            this.input50Hz_R.TabIndex = 10;
            // 
            // frmColorTemp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 138);
            this.Controls.Add(this.lb50Hz);
            this.Controls.Add(this.input50Hz_B);
            this.Controls.Add(this.input50Hz_G);
            this.Controls.Add(this.input50Hz_R);
            this.Controls.Add(this.lb60Hz);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.input60Hz_B);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.input60Hz_G);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.input60Hz_R);
            this.Controls.Add(this.cbColorTemp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmColorTemp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参数设置";
            this.Load += new System.EventHandler(this.frmColorTemp_Load);
            this.Shown += new System.EventHandler(this.frmColorTemp_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.input60Hz_R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input60Hz_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input60Hz_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input50Hz_B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input50Hz_G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.input50Hz_R)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbColorTemp;
        private System.Windows.Forms.NumericUpDown input60Hz_R;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown input60Hz_G;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown input60Hz_B;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnConfig;
        private System.Windows.Forms.Label lb60Hz;
        private System.Windows.Forms.Label lb50Hz;
        private System.Windows.Forms.NumericUpDown input50Hz_B;
        private System.Windows.Forms.NumericUpDown input50Hz_G;
        private System.Windows.Forms.NumericUpDown input50Hz_R;
    }
}
