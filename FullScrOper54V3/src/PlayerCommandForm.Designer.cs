namespace FullScrOper_54_V3
{
    partial class PlayerCommandForm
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
            this.components = new System.ComponentModel.Container();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cbOutput = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.intUnitY = new DevComponents.Editors.IntegerInput();
            this.intUnitX = new DevComponents.Editors.IntegerInput();
            this.progressBarX1 = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.panelControlContainer = new DevComponents.DotNetBar.PanelEx();
            this.treeFunction = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.node2 = new DevComponents.AdvTree.Node();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intUnitY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intUnitX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeFunction)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Controls.Add(this.labelX4);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.cbOutput);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.intUnitY);
            this.panelEx1.Controls.Add(this.intUnitX);
            this.panelEx1.Controls.Add(this.progressBarX1);
            this.panelEx1.Controls.Add(this.panelControlContainer);
            this.panelEx1.Controls.Add(this.treeFunction);
            this.panelEx1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(640, 401);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::FullScrOper_54_V3.Properties.Resources._15;
            this.pictureBox1.Location = new System.Drawing.Point(591, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(19, 22);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(511, 8);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(16, 23);
            this.labelX4.TabIndex = 8;
            this.labelX4.Text = "Y";
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(168, 9);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(58, 23);
            this.labelX3.TabIndex = 7;
            this.labelX3.Text = "输出口";
            // 
            // cbOutput
            // 
            this.cbOutput.DisplayMember = "Text";
            this.cbOutput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutput.FormattingEnabled = true;
            this.cbOutput.ItemHeight = 15;
            this.cbOutput.Location = new System.Drawing.Point(232, 9);
            this.cbOutput.Name = "cbOutput";
            this.cbOutput.Size = new System.Drawing.Size(90, 21);
            this.cbOutput.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbOutput.TabIndex = 6;
            this.cbOutput.SelectedIndexChanged += new System.EventHandler(this.cbOutput_SelectedIndexChanged);
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(421, 8);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(16, 23);
            this.labelX2.TabIndex = 5;
            this.labelX2.Text = "X";
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(333, 9);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(82, 23);
            this.labelX1.TabIndex = 5;
            this.labelX1.Text = "箱体地址";
            // 
            // intUnitY
            // 
            // 
            // 
            // 
            this.intUnitY.AllowEmptyState = false;
            this.intUnitY.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intUnitY.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intUnitY.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intUnitY.Location = new System.Drawing.Point(527, 9);
            this.intUnitY.MaxValue = 100;
            this.intUnitY.MinValue = 0;
            this.intUnitY.Name = "intUnitY";
            this.intUnitY.ShowUpDown = true;
            this.intUnitY.Size = new System.Drawing.Size(63, 21);
            this.intUnitY.TabIndex = 4;
            // 
            // intUnitX
            // 
            // 
            // 
            // 
            this.intUnitX.AllowEmptyState = false;
            this.intUnitX.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intUnitX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.intUnitX.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intUnitX.Location = new System.Drawing.Point(438, 9);
            this.intUnitX.MaxValue = 100;
            this.intUnitX.MinValue = 0;
            this.intUnitX.Name = "intUnitX";
            this.intUnitX.ShowUpDown = true;
            this.intUnitX.Size = new System.Drawing.Size(63, 21);
            this.intUnitX.TabIndex = 4;
            // 
            // progressBarX1
            // 
            // 
            // 
            // 
            this.progressBarX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarX1.Location = new System.Drawing.Point(165, 379);
            this.progressBarX1.Name = "progressBarX1";
            this.progressBarX1.Size = new System.Drawing.Size(473, 23);
            this.progressBarX1.TabIndex = 2;
            this.progressBarX1.Text = "等待命令";
            this.progressBarX1.TextVisible = true;
            // 
            // panelControlContainer
            // 
            this.panelControlContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelControlContainer.AutoScroll = true;
            this.panelControlContainer.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelControlContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelControlContainer.Location = new System.Drawing.Point(165, 36);
            this.panelControlContainer.Name = "panelControlContainer";
            this.panelControlContainer.Size = new System.Drawing.Size(472, 342);
            this.panelControlContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelControlContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelControlContainer.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelControlContainer.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelControlContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelControlContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelControlContainer.Style.GradientAngle = 90;
            this.panelControlContainer.TabIndex = 1;
            // 
            // treeFunction
            // 
            this.treeFunction.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.treeFunction.AllowDrop = true;
            this.treeFunction.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeFunction.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.treeFunction.BackgroundStyle.Class = "TreeBorderKey";
            this.treeFunction.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.treeFunction.DragDropEnabled = false;
            this.treeFunction.DragDropNodeCopyEnabled = false;
            this.treeFunction.Location = new System.Drawing.Point(3, 3);
            this.treeFunction.Name = "treeFunction";
            this.treeFunction.NodesConnector = this.nodeConnector2;
            this.treeFunction.NodeStyle = this.elementStyle2;
            this.treeFunction.NodeStyleMouseOver = this.elementStyle3;
            this.treeFunction.NodeStyleSelected = this.elementStyle3;
            this.treeFunction.PathSeparator = ";";
            this.treeFunction.Size = new System.Drawing.Size(159, 395);
            this.treeFunction.Styles.Add(this.elementStyle2);
            this.treeFunction.Styles.Add(this.elementStyle3);
            this.treeFunction.TabIndex = 0;
            this.treeFunction.Text = "advTree2";
            this.treeFunction.BeforeNodeSelect += new DevComponents.AdvTree.AdvTreeNodeCancelEventHandler(this.treeFunction_BeforeNodeSelect);
            this.treeFunction.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.treeFunction_AfterNodeSelect);
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle3
            // 
            this.elementStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(232)))));
            this.elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(149)))), ((int)(((byte)(170)))));
            this.elementStyle3.BackColorGradientAngle = 90;
            this.elementStyle3.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderBottomWidth = 1;
            this.elementStyle3.BorderColor = System.Drawing.Color.DarkGray;
            this.elementStyle3.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderLeftWidth = 1;
            this.elementStyle3.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderRightWidth = 1;
            this.elementStyle3.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.elementStyle3.BorderTopWidth = 1;
            this.elementStyle3.CornerDiameter = 4;
            this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle3.Description = "Silver";
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.PaddingBottom = 1;
            this.elementStyle3.PaddingLeft = 1;
            this.elementStyle3.PaddingRight = 1;
            this.elementStyle3.PaddingTop = 1;
            this.elementStyle3.TextColor = System.Drawing.Color.Black;
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // node2
            // 
            this.node2.Expanded = true;
            this.node2.Name = "node2";
            this.node2.Text = "node2";
            // 
            // PlayerCommandForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.panelEx1;
            this.ClientSize = new System.Drawing.Size(640, 401);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PlayerCommandForm";
            this.Text = "PlayerCommandForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlayerCommandForm_FormClosing);
            this.Load += new System.EventHandler(this.PlayerCommandForm_Load);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intUnitY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intUnitX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeFunction)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.AdvTree.Node node2;
        private DevComponents.DotNetBar.PanelEx panelControlContainer;
        private DevComponents.AdvTree.AdvTree treeFunction;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarX1;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbOutput;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.Editors.IntegerInput intUnitY;
        private DevComponents.Editors.IntegerInput intUnitX;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBox1;

    }
}
