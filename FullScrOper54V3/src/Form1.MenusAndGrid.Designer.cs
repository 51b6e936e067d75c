using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.AdvTree;

using PluginLib;

namespace FullScrOper_54_V3
{
    public partial class Form1 : BaseFormV2
    {
        /// <summary>
        /// Ends with EndInit and ResumeLayout calls, so each control must already be created and
        /// suspended.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // 
            // labelX19
            // 
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(68, 18);
            this.labelX19.TabIndex = 2;
            this.labelX19.Text = "发送后等待";
            // 
            // labelX36
            // 
            this.labelX36.AutoSize = true;
            this.labelX36.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX36.Location = new System.Drawing.Point(156, 6);
            this.labelX36.Name = "labelX36";
            this.labelX36.Size = new System.Drawing.Size(19, 16);
            this.labelX36.TabIndex = 5;
            this.labelX36.Text = "ms";
            // 
            // labelX35
            // 
            this.labelX35.AutoSize = true;
            this.labelX35.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX35.Location = new System.Drawing.Point(344, 6);
            this.labelX35.Name = "labelX35";
            this.labelX35.Size = new System.Drawing.Size(19, 16);
            this.labelX35.TabIndex = 5;
            this.labelX35.Text = "ms";
            // 
            // labelX18
            // 
            this.labelX18.AutoSize = true;
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.Location = new System.Drawing.Point(4, 5);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(56, 18);
            this.labelX18.TabIndex = 0;
            this.labelX18.Text = "多包间隔";
            // 
            // intSendWait
            // 
            this.intSendWait.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intSendWait.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intSendWait.ButtonFreeText.Checked = true;
            this.intSendWait.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intSendWait.FreeTextEntryMode = true;
            this.intSendWait.Location = new System.Drawing.Point(92, 4);
            this.intSendWait.MaxValue = 1000;
            this.intSendWait.MinValue = 300;
            this.intSendWait.Name = "intSendWait";
            this.intSendWait.ShowUpDown = true;
            this.intSendWait.Size = new System.Drawing.Size(62, 21);
            this.intSendWait.TabIndex = 3;
            this.intSendWait.Value = 300;
            this.intSendWait.ValueChanged += new System.EventHandler(this.intSendWait_ValueChanged);
            // 
            // intPacketDelay
            // 
            this.intPacketDelay.BackgroundStyle.Class = "DateTimeInputBackground";
            this.intPacketDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.intPacketDelay.ButtonFreeText.Checked = true;
            this.intPacketDelay.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.intPacketDelay.FreeTextEntryMode = true;
            this.intPacketDelay.Location = new System.Drawing.Point(279, 4);
            this.intPacketDelay.MaxValue = 1000;
            this.intPacketDelay.MinValue = 300;
            this.intPacketDelay.Name = "intPacketDelay";
            this.intPacketDelay.ShowUpDown = true;
            this.intPacketDelay.Size = new System.Drawing.Size(62, 21);
            this.intPacketDelay.TabIndex = 1;
            this.intPacketDelay.Value = 300;
            this.intPacketDelay.ValueChanged += new System.EventHandler(this.intPacketDelay_ValueChanged);
            // 
            // openFileDlg
            // 
            this.openFileDlg.Filter = "*.txt|*.txt|*.gamma|*.gamma";
            // 
            // checkBoxItem1
            // 
            this.checkBoxItem1.Name = "checkBoxItem1";
            this.checkBoxItem1.Text = "checkBoxItem1";
            // 
            // btnEditPlayer
            // 
            this.btnEditPlayer.Name = "btnEditPlayer";
            this.btnEditPlayer.Symbol = "\uF044";
            this.btnEditPlayer.Text = "编辑";
            this.btnEditPlayer.Visible = false;
            // 
            // btnRemovePlayer
            // 
            this.btnRemovePlayer.Name = "btnRemovePlayer";
            this.btnRemovePlayer.Symbol = "\uF014";
            this.btnRemovePlayer.Text = "移除";
            this.btnRemovePlayer.Visible = false;
            // 
            // btnLocate
            // 
            this.btnLocate.Name = "btnLocate";
            this.btnLocate.Symbol = "\uF041";
            this.btnLocate.Text = "定位";
            // 
            // btnPingPrimary
            // 
            this.btnPingPrimary.Name = "btnPingPrimary";
            this.btnPingPrimary.Symbol = "\uF012";
            this.btnPingPrimary.Text = "主路";
            // 
            // btnPingSub
            // 
            this.btnPingSub.Name = "btnPingSub";
            this.btnPingSub.Symbol = "\uF012";
            this.btnPingSub.Text = "备路";
            this.btnPingSub.Visible = false;
            // 
            // btnCommandPrimary
            // 
            this.btnCommandPrimary.Name = "btnCommandPrimary";
            this.btnCommandPrimary.Symbol = "\uF200";
            this.btnCommandPrimary.Text = "主路";
            this.btnCommandPrimary.Visible = false;
            // 
            // btnCommandSecond
            // 
            this.btnCommandSecond.Name = "btnCommandSecond";
            this.btnCommandSecond.Symbol = "\uF200";
            this.btnCommandSecond.Text = "备路";
            this.btnCommandSecond.Visible = false;
            // 
            // buttonItem2
            // 
            this.buttonItem2.Name = "buttonItem2";
            // 
            // panelEx4
            // 
            this.panelEx4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelEx4.Controls.Add(this.labelX19);
            this.panelEx4.Controls.Add(this.labelX22);
            this.panelEx4.Controls.Add(this.labelX35);
            this.panelEx4.Controls.Add(this.labelX36);
            this.panelEx4.Controls.Add(this.intPacketDelay);
            this.panelEx4.Controls.Add(this.switchOutputONOFF);
            this.panelEx4.Controls.Add(this.sliderMonitorZoom);
            this.panelEx4.Controls.Add(this.labelX18);
            this.panelEx4.Controls.Add(this.sliderZoom);
            this.panelEx4.Controls.Add(this.intSendWait);
            this.panelEx4.Controls.Add(this.btnStopCmd);
            this.panelEx4.Location = new System.Drawing.Point(0, 137);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(1024, 28);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 4;
            // 
            // labelX22
            // 
            this.labelX22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX22.Location = new System.Drawing.Point(826, 3);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(50, 23);
            this.labelX22.TabIndex = 4;
            this.labelX22.Text = "信号";
            // 
            // switchOutputONOFF
            // 
            this.switchOutputONOFF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.switchOutputONOFF.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.switchOutputONOFF.Location = new System.Drawing.Point(879, 3);
            this.switchOutputONOFF.Name = "switchOutputONOFF";
            this.switchOutputONOFF.OffText = "关";
            this.switchOutputONOFF.OnText = "开";
            this.switchOutputONOFF.Size = new System.Drawing.Size(66, 22);
            this.switchOutputONOFF.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.switchOutputONOFF.TabIndex = 3;
            this.switchOutputONOFF.Value = true;
            this.switchOutputONOFF.ValueObject = "Y";
            this.switchOutputONOFF.ValueChanged += new System.EventHandler(this.switchOutputONOFF_ValueChanged);
            // 
            // sliderMonitorZoom
            // 
            this.sliderMonitorZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sliderMonitorZoom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderMonitorZoom.Location = new System.Drawing.Point(248, 3);
            this.sliderMonitorZoom.Maximum = 450;
            this.sliderMonitorZoom.Minimum = 150;
            this.sliderMonitorZoom.Name = "sliderMonitorZoom";
            this.sliderMonitorZoom.Size = new System.Drawing.Size(248, 23);
            this.sliderMonitorZoom.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.sliderMonitorZoom.TabIndex = 2;
            this.sliderMonitorZoom.Text = "缩放";
            this.sliderMonitorZoom.Value = 450;
            this.sliderMonitorZoom.Visible = false;
            this.sliderMonitorZoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sliderMonitorZoom_MouseUp);
            // 
            // sliderZoom
            // 
            this.sliderZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.sliderZoom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderZoom.Location = new System.Drawing.Point(570, 2);
            this.sliderZoom.Maximum = 450;
            this.sliderZoom.Minimum = 150;
            this.sliderZoom.Name = "sliderZoom";
            this.sliderZoom.Size = new System.Drawing.Size(248, 23);
            this.sliderZoom.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.sliderZoom.TabIndex = 1;
            this.sliderZoom.Text = "缩放";
            this.sliderZoom.Value = 250;
            this.sliderZoom.ValueChanging += new DevComponents.DotNetBar.CancelIntValueEventHandler(this.sliderZoom_ValueChanging);
            this.sliderZoom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sliderZoom_MouseUp);
            // 
            // btnStopCmd
            // 
            this.btnStopCmd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStopCmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopCmd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnStopCmd.Location = new System.Drawing.Point(505, 2);
            this.btnStopCmd.Name = "btnStopCmd";
            this.btnStopCmd.Size = new System.Drawing.Size(64, 23);
            this.btnStopCmd.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.btnStopCmd.TabIndex = 0;
            this.btnStopCmd.Text = "停止发送";
            this.btnStopCmd.Click += new System.EventHandler(this.btnStopCmd_Click);
            // 
            // itemContainer13
            // 
            this.itemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer13.Name = "itemContainer13";
            this.itemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem3});
            this.itemContainer13.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem3
            // 
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "设置";
            this.buttonItem3.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // saveFileDlg
            // 
            this.saveFileDlg.FileName = "TVData";
            this.saveFileDlg.Filter = "*.TVXml|*.TVXml";
            // 
            // ribbonBar12
            // 
            this.ribbonBar12.AutoOverflowEnabled = true;
            this.ribbonBar12.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar12.ContainerControlProcessDialogKey = true;
            this.ribbonBar12.Location = new System.Drawing.Point(337, 7);
            this.ribbonBar12.Name = "ribbonBar12";
            this.ribbonBar12.Size = new System.Drawing.Size(75, 23);
            this.ribbonBar12.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ribbonBar12.TabIndex = 7;
            this.ribbonBar12.Text = "ribbonBar12";
            this.ribbonBar12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar12.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // playerContainer
            // 
            this.playerContainer.AutoScroll = true;
            this.playerContainer.CanvasColor = System.Drawing.SystemColors.Control;
            this.playerContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.playerContainer.Controls.Add(this.ctxMenuPlayer);
            this.playerContainer.Controls.Add(this.unitMonitorDraw);
            this.playerContainer.Controls.Add(this.playerDraw);
            this.playerContainer.Location = new System.Drawing.Point(0, 164);
            this.playerContainer.Name = "playerContainer";
            this.playerContainer.Size = new System.Drawing.Size(1023, 270);
            this.playerContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.playerContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.playerContainer.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.playerContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.playerContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.playerContainer.Style.GradientAngle = 90;
            this.playerContainer.TabIndex = 5;
            this.playerContainer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.playerContainer_MouseDown);
            this.playerContainer.MouseEnter += new System.EventHandler(this.playerContainer_MouseEnter);
            this.playerContainer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.playerContainer_MouseMove);
            this.playerContainer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.playerContainer_MouseUp);
            // 
            // ctxMenuPlayer
            // 
            this.ctxMenuPlayer.AntiAlias = true;
            this.ctxMenuPlayer.AutoHideTabTextAlwaysVisible = true;
            this.ctxMenuPlayer.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ctxMenuPlayer.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPlayerMenu,
            this.btnUnitMonitor,
            this.btnWiringMenu});
            this.ctxMenuPlayer.Location = new System.Drawing.Point(16, 122);
            this.ctxMenuPlayer.Name = "ctxMenuPlayer";
            this.ctxMenuPlayer.Size = new System.Drawing.Size(328, 27);
            this.ctxMenuPlayer.Stretch = true;
            this.ctxMenuPlayer.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.ctxMenuPlayer.TabIndex = 2;
            this.ctxMenuPlayer.TabStop = false;
            // 
            // btnPlayerMenu
            // 
            this.btnPlayerMenu.AutoExpandOnClick = true;
            this.btnPlayerMenu.Name = "btnPlayerMenu";
            this.btnPlayerMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnEditPlayer,
            this.btnRemovePlayer,
            this.btnLocate,
            this.btnPingPrimary,
            this.btnPingSub,
            this.btnCommandPrimary,
            this.btnCommandSecond,
            this.btnDownCorrectionData});
            this.btnPlayerMenu.Text = "btnPlayerMenu";
            // 
            // btnDownCorrectionData
            // 
            this.btnDownCorrectionData.Name = "btnDownCorrectionData";
            this.btnDownCorrectionData.Symbol = "\uF0D0";
            this.btnDownCorrectionData.Text = "选择校正数据";
            this.btnDownCorrectionData.Visible = false;
            this.btnDownCorrectionData.Click += new System.EventHandler(this.btnDownCorrectionData_Click);
            // 
            // btnUnitMonitor
            // 
            this.btnUnitMonitor.AutoExpandOnClick = true;
            this.btnUnitMonitor.Name = "btnUnitMonitor";
            this.btnUnitMonitor.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnUnitLocate,
            this.btnUnitCommand});
            this.btnUnitMonitor.Text = "btnUnitMonitor";
            // 
            // btnUnitLocate
            // 
            this.btnUnitLocate.Name = "btnUnitLocate";
            this.btnUnitLocate.Symbol = "\uF041";
            this.btnUnitLocate.Text = "定位";
            this.btnUnitLocate.Click += new System.EventHandler(this.btnUnitLocate_Click);
            // 
            // btnUnitCommand
            // 
            this.btnUnitCommand.Name = "btnUnitCommand";
            this.btnUnitCommand.Symbol = "\uF200";
            this.btnUnitCommand.Text = "控制命令";
            this.btnUnitCommand.Visible = false;
            this.btnUnitCommand.Click += new System.EventHandler(this.btnUnitCommand_Click);
            // 
            // btnWiringMenu
            // 
            this.btnWiringMenu.AutoExpandOnClick = true;
            this.btnWiringMenu.Name = "btnWiringMenu";
            this.btnWiringMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnSetIP,
            this.btnEditEntrance,
            this.btnmenuCancelEntrance,
            this.btnMenuWiring1,
            this.btnMenuWiring2,
            this.btnMenuManualWiring,
            this.btnCancelWiring,
            this.btnMenuCordinate,
            this.btnMenuOffset,
            this.btnNetTest});
            this.btnWiringMenu.Text = "WiringMenu";
            this.btnWiringMenu.Click += new System.EventHandler(this.btnWiringMenu_Click);
            // 
            // btnSetIP
            // 
            this.btnSetIP.Name = "btnSetIP";
            this.btnSetIP.Text = "设置IP";
            this.btnSetIP.Click += new System.EventHandler(this.btnSetIP_Click);
            // 
            // btnEditEntrance
            // 
            this.btnEditEntrance.Name = "btnEditEntrance";
            this.btnEditEntrance.Text = "设为入口";
            this.btnEditEntrance.Click += new System.EventHandler(this.buttonItem1_Click);
            // 
            // btnmenuCancelEntrance
            // 
            this.btnmenuCancelEntrance.Name = "btnmenuCancelEntrance";
            this.btnmenuCancelEntrance.Text = "取消入口";
            this.btnmenuCancelEntrance.Visible = false;
            this.btnmenuCancelEntrance.Click += new System.EventHandler(this.btnmenuCancelEntrance_Click);
            // 
            // btnMenuWiring1
            // 
            this.btnMenuWiring1.Name = "btnMenuWiring1";
            this.btnMenuWiring1.Text = "布线方案1";
            this.btnMenuWiring1.Click += new System.EventHandler(this.btnMenuWiring1_Click);
            // 
            // btnMenuWiring2
            // 
            this.btnMenuWiring2.Name = "btnMenuWiring2";
            this.btnMenuWiring2.Text = "布线方案2";
            this.btnMenuWiring2.Click += new System.EventHandler(this.btnMenuWiring2_Click);
            // 
            // btnMenuManualWiring
            // 
            this.btnMenuManualWiring.Name = "btnMenuManualWiring";
            this.btnMenuManualWiring.Text = "手动布线";
            // 
            // btnCancelWiring
            // 
            this.btnCancelWiring.Name = "btnCancelWiring";
            this.btnCancelWiring.Text = "取消布线";
            this.btnCancelWiring.Click += new System.EventHandler(this.btnCancelWiring_Click);
            // 
            // btnMenuCordinate
            // 
            this.btnMenuCordinate.Name = "btnMenuCordinate";
            this.btnMenuCordinate.Text = "坐标设置";
            this.btnMenuCordinate.Click += new System.EventHandler(this.btnMenuCordinate_Click);
            // 
            // btnMenuOffset
            // 
            this.btnMenuOffset.Name = "btnMenuOffset";
            this.btnMenuOffset.Text = "图像偏移";
            this.btnMenuOffset.Visible = false;
            this.btnMenuOffset.Click += new System.EventHandler(this.btnMenuOffset_Click);
            // 
            // btnNetTest
            // 
            this.btnNetTest.Name = "btnNetTest";
            this.btnNetTest.Text = "网络测试";
            this.btnNetTest.Click += new System.EventHandler(this.btnNetTest_Click);
            // 
            // unitMonitorDraw
            // 
            this.unitMonitorDraw.BackColor = System.Drawing.Color.DarkGray;
            this.unitMonitorDraw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.unitMonitorDraw.Location = new System.Drawing.Point(222, 16);
            this.unitMonitorDraw.Name = "unitMonitorDraw";
            this.unitMonitorDraw.Size = new System.Drawing.Size(200, 100);
            this.unitMonitorDraw.TabIndex = 1;
            this.unitMonitorDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.unitMonitorDraw_Paint);
            this.unitMonitorDraw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.unitMonitorDraw_MouseDown);
            this.unitMonitorDraw.MouseLeave += new System.EventHandler(this.unitMonitorDraw_MouseLeave);
            this.unitMonitorDraw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.unitMonitorDraw_MouseMove);
            // 
            // playerDraw
            // 
            this.playerDraw.BackColor = System.Drawing.Color.LightGray;
            this.playerDraw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.playerDraw.Location = new System.Drawing.Point(16, 16);
            this.playerDraw.Name = "playerDraw";
            this.playerDraw.Size = new System.Drawing.Size(200, 100);
            this.playerDraw.TabIndex = 0;
            this.playerDraw.Paint += new System.Windows.Forms.PaintEventHandler(this.playerDraw_Paint);
            this.playerDraw.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.playerDraw_MouseDoubleClick);
            this.playerDraw.MouseDown += new System.Windows.Forms.MouseEventHandler(this.playerDraw_MouseDown);
            this.playerDraw.MouseEnter += new System.EventHandler(this.playerDraw_MouseEnter);
            this.playerDraw.MouseLeave += new System.EventHandler(this.playerDraw_MouseLeave);
            this.playerDraw.MouseMove += new System.Windows.Forms.MouseEventHandler(this.playerDraw_MouseMove);
            this.playerDraw.MouseUp += new System.Windows.Forms.MouseEventHandler(this.playerDraw_MouseUp);
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "类型";
            // 
            // comboBoxItem1
            // 
            this.comboBoxItem1.ComboWidth = 94;
            this.comboBoxItem1.DropDownHeight = 106;
            this.comboBoxItem1.ItemHeight = 16;
            this.comboBoxItem1.Name = "comboBoxItem1";
            this.comboBoxItem1.Text = "comboBoxItem1";
            // 
            // comboBoxItem2
            // 
            this.comboBoxItem2.ComboWidth = 90;
            this.comboBoxItem2.DropDownHeight = 106;
            this.comboBoxItem2.ItemHeight = 16;
            this.comboBoxItem2.Name = "comboBoxItem2";
            this.comboBoxItem2.Text = "comboBoxItem1";
            // 
            // comboBoxItem3
            // 
            this.comboBoxItem3.DropDownHeight = 106;
            this.comboBoxItem3.ItemHeight = 16;
            this.comboBoxItem3.Name = "comboBoxItem3";
            this.comboBoxItem3.Text = "comboBoxItem2";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // checkBoxItem2
            // 
            this.checkBoxItem2.Checked = true;
            this.checkBoxItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxItem2.Name = "checkBoxItem2";
            this.checkBoxItem2.Text = "温度";
            // 
            // checkBoxItem3
            // 
            this.checkBoxItem3.Name = "checkBoxItem3";
            this.checkBoxItem3.Text = "电压";
            // 
            // checkBoxItem4
            // 
            this.checkBoxItem4.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxItem4.Checked = true;
            this.checkBoxItem4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxItem4.Name = "checkBoxItem4";
            this.checkBoxItem4.Tag = "1";
            this.checkBoxItem4.Text = "打开";
            // 
            // checkBoxItem5
            // 
            this.checkBoxItem5.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxItem5.Name = "checkBoxItem5";
            this.checkBoxItem5.Tag = "0";
            this.checkBoxItem5.Text = "关闭";
            // 
            // itemContainer34
            // 
            this.itemContainer34.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer34.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer34.Name = "itemContainer34";
            this.itemContainer34.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.comboBoxItem4,
            this.comboBoxItem5});
            this.itemContainer34.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // comboBoxItem4
            // 
            this.comboBoxItem4.ComboWidth = 70;
            this.comboBoxItem4.DropDownHeight = 106;
            this.comboBoxItem4.ItemHeight = 16;
            this.comboBoxItem4.Name = "comboBoxItem4";
            this.comboBoxItem4.Text = "comboBoxItem1";
            // 
            // comboBoxItem5
            // 
            this.comboBoxItem5.ComboWidth = 70;
            this.comboBoxItem5.DropDownHeight = 106;
            this.comboBoxItem5.ItemHeight = 16;
            this.comboBoxItem5.Name = "comboBoxItem5";
            this.comboBoxItem5.Text = "comboBoxItem2";
            this.comboBoxItem5.Visible = false;
            // 
            // itemContainer37
            // 
            this.itemContainer37.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer37.Name = "itemContainer37";
            this.itemContainer37.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.comboBoxItem6,
            this.comboBoxItem7});
            this.itemContainer37.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // comboBoxItem6
            // 
            this.comboBoxItem6.ComboWidth = 94;
            this.comboBoxItem6.DropDownHeight = 106;
            this.comboBoxItem6.ItemHeight = 16;
            this.comboBoxItem6.Name = "comboBoxItem6";
            this.comboBoxItem6.Text = "comboBoxItem1";
            // 
            // comboBoxItem7
            // 
            this.comboBoxItem7.ComboWidth = 94;
            this.comboBoxItem7.DropDownHeight = 106;
            this.comboBoxItem7.ItemHeight = 16;
            this.comboBoxItem7.Name = "comboBoxItem7";
            this.comboBoxItem7.Text = "comboBoxItem2";
            // 
            // itemContainer38
            // 
            this.itemContainer38.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer38.Name = "itemContainer38";
            this.itemContainer38.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.comboBoxItem8,
            this.comboBoxItem9});
            this.itemContainer38.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // comboBoxItem8
            // 
            this.comboBoxItem8.ComboWidth = 94;
            this.comboBoxItem8.DropDownHeight = 185;
            this.comboBoxItem8.ItemHeight = 16;
            this.comboBoxItem8.Name = "comboBoxItem8";
            this.comboBoxItem8.Text = "comboBoxItem3";
            // 
            // comboBoxItem9
            // 
            this.comboBoxItem9.ComboWidth = 94;
            this.comboBoxItem9.DropDownHeight = 106;
            this.comboBoxItem9.ItemHeight = 16;
            this.comboBoxItem9.Name = "comboBoxItem9";
            this.comboBoxItem9.Text = "comboBoxItem4";
            // 
            // itemContainer40
            // 
            this.itemContainer40.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer40.Name = "itemContainer40";
            this.itemContainer40.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.comboBoxItem10,
            this.comboBoxItem11,
            this.comboBoxItem12});
            this.itemContainer40.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // comboBoxItem10
            // 
            this.comboBoxItem10.ComboWidth = 94;
            this.comboBoxItem10.DropDownHeight = 106;
            this.comboBoxItem10.DropDownWidth = 84;
            this.comboBoxItem10.ItemHeight = 16;
            this.comboBoxItem10.Name = "comboBoxItem10";
            this.comboBoxItem10.Text = "comboBoxItem1";
            // 
            // comboBoxItem11
            // 
            this.comboBoxItem11.ComboWidth = 94;
            this.comboBoxItem11.DropDownHeight = 106;
            this.comboBoxItem11.DropDownWidth = 84;
            this.comboBoxItem11.ItemHeight = 16;
            this.comboBoxItem11.Name = "comboBoxItem11";
            this.comboBoxItem11.Text = "comboBoxItem2";
            // 
            // comboBoxItem12
            // 
            this.comboBoxItem12.ComboWidth = 94;
            this.comboBoxItem12.DropDownHeight = 106;
            this.comboBoxItem12.DropDownWidth = 84;
            this.comboBoxItem12.ItemHeight = 16;
            this.comboBoxItem12.Name = "comboBoxItem12";
            this.comboBoxItem12.Text = "comboBoxItem3";
            // 
            // itemContainer41
            // 
            this.itemContainer41.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer41.Name = "itemContainer41";
            this.itemContainer41.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.comboBoxItem13,
            this.comboBoxItem14,
            this.comboBoxItem15});
            this.itemContainer41.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // comboBoxItem13
            // 
            this.comboBoxItem13.ComboWidth = 94;
            this.comboBoxItem13.DropDownHeight = 106;
            this.comboBoxItem13.DropDownWidth = 84;
            this.comboBoxItem13.ItemHeight = 16;
            this.comboBoxItem13.Name = "comboBoxItem13";
            this.comboBoxItem13.Text = "comboBoxItem4";
            // 
            // comboBoxItem14
            // 
            this.comboBoxItem14.ComboWidth = 94;
            this.comboBoxItem14.DropDownHeight = 106;
            this.comboBoxItem14.DropDownWidth = 84;
            this.comboBoxItem14.ItemHeight = 16;
            this.comboBoxItem14.Name = "comboBoxItem14";
            this.comboBoxItem14.Text = "comboBoxItem5";
            // 
            // comboBoxItem15
            // 
            this.comboBoxItem15.ComboWidth = 94;
            this.comboBoxItem15.DropDownHeight = 106;
            this.comboBoxItem15.DropDownWidth = 84;
            this.comboBoxItem15.ItemHeight = 16;
            this.comboBoxItem15.Name = "comboBoxItem15";
            this.comboBoxItem15.Text = "comboBoxItem6";
            // 
            // panelHeaderContainer
            // 
            this.panelHeaderContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelHeaderContainer.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelHeaderContainer.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelHeaderContainer.Controls.Add(this.tabControl1);
            this.panelHeaderContainer.Location = new System.Drawing.Point(0, 1);
            this.panelHeaderContainer.Name = "panelHeaderContainer";
            this.panelHeaderContainer.Size = new System.Drawing.Size(1024, 135);
            this.panelHeaderContainer.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelHeaderContainer.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelHeaderContainer.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelHeaderContainer.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelHeaderContainer.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelHeaderContainer.Style.GradientAngle = 90;
            this.panelHeaderContainer.TabIndex = 6;
            this.panelHeaderContainer.Text = "panelEx10";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 585);
            this.Controls.Add(this.panelHeaderContainer);
            this.Controls.Add(this.playerContainer);
            this.Controls.Add(this.panelEx4);
            this.Name = "Form1";
            this.Text = "Form1";
            this.FormClosing += new PluginLib.BaseFormV2.FormCloseDelegate(this.Form1_FormClosing);
            this.IsShowDataPackageChanged += new PluginLib.BaseFormV2.IsShowDataPackageChangedDelegate(this.Form1_IsShowDataPackageChanged);
            this.reActived += new PluginLib.BaseFormV2.ReActivedDelegate(this.Form1_reActived);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ribDataFile.ResumeLayout(false);
            this.ribAutoCreateBackIP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ipbackend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipbackStart)).EndInit();
            this.tabControlPanel5.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.ribUnitMonitorLog.ResumeLayout(false);
            this.ribWarnSet.ResumeLayout(false);
            this.ribWarnSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblReadTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblWarnTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblEarlyWarnTemp)).EndInit();
            this.ribStartStop.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.rbRGBSingle.ResumeLayout(false);
            this.rbRGBSingle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intLightSingleBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intLightSingleGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intLightSingleRed)).EndInit();
            this.ribGamma.ResumeLayout(false);
            this.ribGamma.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblSimple)).EndInit();
            this.ribLightAdjust.ResumeLayout(false);
            this.ribLightAdjust.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intColorTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intLight)).EndInit();
            this.tabControlPanel4.ResumeLayout(false);
            this.tabControlPanel9.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.ribbonBar8.ResumeLayout(false);
            this.ribbonBar7.ResumeLayout(false);
            this.ribbonBar6.ResumeLayout(false);
            this.ribbonBar6.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intOffsetX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intOffsetY)).EndInit();
            this.rbIPAutoSet.ResumeLayout(false);
            this.rbIPAutoSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipStart)).EndInit();
            this.rbScreenInfoSet.ResumeLayout(false);
            this.rbScreenInfoSet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intPlayerColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intPlayerRow)).EndInit();
            this.tabControlPanel3.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.ribbonBar11.ResumeLayout(false);
            this.ribbonBar10.ResumeLayout(false);
            this.ribbonBar9.ResumeLayout(false);
            this.ribbonBar4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dblGammaTag)).EndInit();
            this.ribbonBar3.ResumeLayout(false);
            this.ribVideoMode.ResumeLayout(false);
            this.ribBlank.ResumeLayout(false);
            this.ribBlank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intUnitLineBlankingTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intBlankTime)).EndInit();
            this.tabControlPanel10.ResumeLayout(false);
            this.panelEx11.ResumeLayout(false);
            this.panelEx12.ResumeLayout(false);
            this.tabControlPanel6.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.ribReadPara.ResumeLayout(false);
            this.rbSourceLight.ResumeLayout(false);
            this.rbSourceLight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.intLightB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intLightG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intLightR)).EndInit();
            this.tabControlPanel7.ResumeLayout(false);
            this.panelEx9.ResumeLayout(false);
            this.ribbonBar5.ResumeLayout(false);
            this.ribbonBar13.ResumeLayout(false);
            this.ribbonBar2.ResumeLayout(false);
            this.ribTVFirmware.ResumeLayout(false);
            this.tabControlPanel8.ResumeLayout(false);
            this.panelEx10.ResumeLayout(false);
            this.rbHDMI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.intSendWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intPacketDelay)).EndInit();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.playerContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctxMenuPlayer)).EndInit();
            this.panelHeaderContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
