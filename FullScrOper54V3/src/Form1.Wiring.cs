/*
 * Builds and edits the wiring of a tiled display. Units in Scr.Players sit on a row/column grid,
 * Scr.Group holds lists of unit IDs that form groups, and one unit per group is marked as the
 * entrance. Wiring walks the group's bounding box in a column-by-column zigzag from the entrance
 * and stores the visit order both in the entrance's SubIDList and in maps under the entrance ID.
 * It then saves Scr to Data-50.xml, reloads it and calls SetPlayerParent. Merge and split act on
 * the units picked by dragging a rectangle over playerDraw into selectedPlayer. The command
 * senders address the entrance units through pCommand and copy each progress report onto every
 * unit in that entrance's SubIDList.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TVComm.Tools;
using LanguageLib;
using PluginLib;
using DevComponents.DotNetBar;
using UnitInfo;
using CustomizeExtention;

namespace FullScrOper_54_V3
{
	public partial class Form1 : BaseFormV2
	{
		//-------------------自动配线-------------------------
		private void buttonItem1_Click(object sender, EventArgs e)
		{
			// Makes the first selected unit its group's entrance, so at least one unit must be
			// selected. mainNum counts the entrances already in the group that holds this unit.
			// Any count above zero stops here with a message, which also blocks a second press on
			// the same unit.
			int mainNum = 0;
			int id = selectedPlayer[0].ID;
			foreach (IList<int> group in Scr.Group)
			{
				if (group.Contains(id))
				{
					foreach (int pid in group)
					{
						if (CommonUtil.GetPlayerByID(Scr.Players,pid).IsMain)
						{
							mainNum++;
						}
					}
					// Only the first group holding the unit is counted, since a unit is expected
					// to belong to a single group.
					break; 
				}
			}
			if (mainNum >= 1)
			{
				//已设置存在入口点
				MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "canotexistmorethanoneentrance"));
                return;
            }
			// The entrance is its own entrance player, starts with a unit count of 1 and adds its
			// own ID to SubIDList, so a later walk starts from it. The PlayerTW54 casts below
			// assume the selected unit is of that type.
			selectedPlayer[0].IsMain = true;
			selectedPlayer[0].EntrancePlayer = selectedPlayer[0];
			selectedPlayer[0].IsUsed = true;//正在配线
			selectedPlayer[0].SubUnitCount = 1;//主元件初始里面等于1个
			(selectedPlayer[0] as PlayerTW54).AddrX = 1;
			(selectedPlayer[0] as PlayerTW54).AddrY = 1;
			selectedPlayer[0].SubIDList.Add(selectedPlayer[0].ID);
			//是否已有该组
			bool isHave = false;
			int t = 0;
			for (int i = 0; i < Scr.Group.Count; i++)
			{
				if (Scr.Group[i].Contains(selectedPlayer[0].ID))
				{
					isHave = true;
					t = i;
					break;
				}
			}
			// An ungrouped unit becomes a one-member group in the current group colour; unlike
			// merging, this does not advance currentGroupColor.
			if (!isHave)
			{
				Scr.Group.Add(new List<int>() { selectedPlayer[0].ID });
                selectedPlayer[0].GroupColor = groupColor[currentGroupColor];
            }
			// Once an entrance exists, both scan modes and the auto/manual switches are offered,
			// and the grid is redrawn to show the new state.
			btnWiring1.Enabled = btnWiring2.Enabled = true;
			btnAutoWiring.Enabled = true;
            btnWiringManual.Enabled = true;
			btnMenuWiring1.Enabled = true;
            btnMenuWiring2.Enabled = true;
            CreatePlayerGrid(playerDraw, playerContainer);
        }
        //----------------------扫描方式1
        private IList<int> CreateWiring1(PlayerTW54 player)
        {
            // Walks the group's bounding box as a zigzag. It starts at the entrance cell and moves
            // up (row decreasing) until it passes minrow, then steps one column left and moves
            // down until it passes maxrow, and so on. A cell is recorded only if a unit sits there
            // and belongs to the group. Example: a 2x2 group in rows 0-1 and columns 0-1, entrance
            // at row 1, column 1, SubUnitCount 4. It visits (1,1) and (0,1); r then becomes -1, so
            // r=0, cr=0, type=1. It then visits (0,0) and (1,0), returning four IDs in that order.
            int type = 0;
            int r, cr;
            IList<int> wirids = new List<int>();
            r = player.Row;
            cr = player.Column;
            int minrow = GetGroupMinRow(player.SubIDList);
            int mincolumn = GetGroupMinColumn(player.SubIDList);
            int maxrow = GetGroupMaxRow(player.SubIDList);
            int maxcolumn = GetGroupMaxColumn(player.SubIDList);


            // The loop runs SubUnitCount times whatever it finds, and an empty or foreign cell
            // still uses up a step. The whole group is therefore covered only when the entrance
            // sits in the bottom row of the rightmost column and the box is full. Starting from
            // row 0, column 1 of the same 2x2 group, the four steps reach (0,1), (0,0), (1,0) and
            // (1,-1), returning three IDs.
            for (int i = 0; i < player.SubUnitCount; i++)
            {
                PlayerBase pl2 = CommonUtil.GetPlayer(Scr.Players, r, cr);
                if (pl2 != null && player.SubIDList.Contains(pl2.ID))
                {
                    wirids.Add(pl2.ID);
                }

                if (type == 0)
                {
                    r--;
                }
                else if (type == 1)
                {
                    r++;
                }
                // On leaving the box the row is clamped back, so the next cell is the same edge
                // row one column over, and the direction flips: type 0 moves up, type 1 moves
                // down.
                if (r < minrow)
                {
                    r = minrow;
                    cr--;
                    type = 1;
                }
                else if (r > maxrow)
                {
                    r = maxrow;
                    cr--;
                    type = 0;
				}
            }
            return wirids;

        }
        //---------------------------扫描方式2-----
        private IList<int> CreateWiring2(PlayerTW54 player)
        {
            // Same zigzag as CreateWiring1, but columns advance rightwards (cr++), so a full walk
            // needs the entrance in the bottom row of the group's leftmost column. For the 2x2
            // group with the entrance at row 1, column 0, the order is (1,0), (0,0), (0,1), (1,1).
            int type = 0;
            int r, cr;
            IList<int> wirids = new List<int>();
            r = player.Row;
            cr = player.Column;
            int minrow = GetGroupMinRow(player.SubIDList);
            int mincolumn = GetGroupMinColumn(player.SubIDList);
            int maxrow = GetGroupMaxRow(player.SubIDList);
            int maxcolumn = GetGroupMaxColumn(player.SubIDList);


            for (int i = 0; i < player.SubUnitCount; i++)
            {
                PlayerBase pl2 = CommonUtil.GetPlayer(Scr.Players, r, cr);

                if (pl2 != null && player.SubIDList.Contains(pl2.ID))
                {
                    wirids.Add(pl2.ID);
                }

                if (type == 0)
                {
                    r--;
                }
                else if (type == 1)
                {
                    r++;
                }
                if (r < minrow)
                {
                    r = minrow;
                    cr++;
                    type = 1;
                }
                else if (r > maxrow)
                {
                    r = maxrow;
                    cr++;
                    type = 0;
                }
            }
            return wirids;

        }

        private int GetGroupMinRow(IList<int> ids)
        {
            // Tracks all four bounds of the listed units' cells in one pass and returns the
            // smallest Row. The first ID seeds every bound, so an empty list gives 0. Each ID must
            // resolve to a unit in Scr.Players, because the lookup result is dereferenced.
            int mrow = 0;
            int mcolumn = 0;
            int mmrow = 0;
            int mmcolumn = 0;
            for (int i = 0; i < ids.Count; i++)
            {
                PlayerBase pl = CommonUtil.GetPlayerByID(Scr.Players, ids[i]);
                if (i == 0)
                {
                    mrow = pl.Row;
                    mcolumn = pl.Column;
                    mmrow = pl.Row;
                    mmcolumn = pl.Column;
                }
                else
                {
                    mrow = Math.Min(mrow, pl.Row);
                    mcolumn = Math.Min(mcolumn, pl.Column);
                    mmrow = Math.Max(mmrow, pl.Row);
                    mmcolumn = Math.Max(mmcolumn, pl.Column);
                }
            }
            return mrow;
        }
        private int GetGroupMinColumn(IList<int> ids)
        {
            // Same single pass as GetGroupMinRow, returning the smallest Column.
            int mrow = 0;
            int mcolumn = 0;
            int mmrow = 0;
            int mmcolumn = 0;
            for (int i = 0; i < ids.Count; i++)
            {
                PlayerBase pl = CommonUtil.GetPlayerByID(Scr.Players, ids[i]);
                if (i == 0)
                {
                    mrow = pl.Row;
                    mcolumn = pl.Column;
                    mmrow = pl.Row;
                    mmcolumn = pl.Column;
                }
                else
                {
                    mrow = Math.Min(mrow, pl.Row);
                    mcolumn = Math.Min(mcolumn, pl.Column);
                    mmrow = Math.Max(mmrow, pl.Row);
                    mmcolumn = Math.Max(mmcolumn, pl.Column);
                }
            }
            return mcolumn;
        }
        private int GetGroupMaxRow(IList<int> ids)
        {
            // Same single pass, returning the largest Row.
            int mrow = 0,mcolumn=0,mmrow=0,mmcolumn=0;
            for (int i = 0; i < ids.Count; i++)
            {
                PlayerBase pl = CommonUtil.GetPlayerByID(Scr.Players, ids[i]);
                if (i == 0)
                {
                    mrow = pl.Row;
                    mcolumn = pl.Column;
                    mmrow = pl.Row;
                    mmcolumn = pl.Column;
                }
                else
                {
                    mrow=Math.Min(mrow,pl.Row);
                    mcolumn = Math.Min(mcolumn, pl.Column);
                    mmrow = Math.Max(mmrow, pl.Row);
                    mmcolumn = Math.Max(mmcolumn, pl.Column);
                }
            }
            return mmrow;
        }
        private int GetGroupMaxColumn(IList<int> ids)
        {
            // Same single pass, returning the largest Column.
            int mrow = 0, mcolumn = 0, mmrow = 0, mmcolumn = 0;
            for (int i = 0; i < ids.Count; i++)
            {
                PlayerBase pl = CommonUtil.GetPlayerByID(Scr.Players, ids[i]);
                if (i == 0)
                {
                    mrow = pl.Row;
                    mcolumn = pl.Column;
                    mmrow = pl.Row;
                    mmcolumn = pl.Column;
                }
                else
                {
                    mrow = Math.Min(mrow, pl.Row);
                    mcolumn = Math.Min(mcolumn, pl.Column);
                    mmrow = Math.Max(mmrow, pl.Row);
                    mmcolumn = Math.Max(mmcolumn, pl.Column);
                }
            }
            return mmcolumn;
        }

        private IList<int> GetGroupPlayer(PlayerBase entrancePlayer)
        {
            // Returns the Scr.Group list itself that contains the entrance ID, not a copy, so
            // changes to it change the group. If no group holds the ID it returns a new empty
            // list, and if several do, the first one wins.
            IList<int> ids = new List<int>();
            foreach (IList<int> g in Scr.Group)
            {
                if (g.Contains(entrancePlayer.ID))
                {
                    ids = g;
                    break;
                }
            }
            int[] arrayIds = new int[ids.Count];
            for(int i=0;i<arrayIds.Length;i++)
            {
                arrayIds[i] = ids[i];
            }
            Array.Sort(arrayIds);
            return ids;
        }
        private void Wiring1(IList<PlayerBase> players, IList<PlayerBase> entrancePlayer)
        {
            // Treats every unit in entrancePlayer (the current selection) as an entrance and casts
            // it to PlayerTW54. SubUnitCount is set to the group size first because CreateWiring1
            // uses it as its step count. SubIDList is then set to the group so the bounding box
            // can be measured, and is finally replaced by the walk order.
            int type = 0;
            PlayerTW54 pl;
            IList<int> ids;
            foreach (PlayerBase b in entrancePlayer)
            {
                pl = b as PlayerTW54;
                pl.SubUnitCount = GetGroupPlayer(b).Count;
                pl.SubIDList = GetGroupPlayer(b);
                ids = CreateWiring1(pl);
                // On this object the same list becomes both the entrance's SubIDList and its maps
                // entry, so an edit through either one shows in the other.
                pl.SubIDList = ids;
                // Updating or inserting lets a rewired entrance replace its previous order instead
                // of failing on a duplicate key.
                if (maps.ContainsKey(pl.ID))
                {
                    maps[pl.ID] = ids;
                }
                else
                {
                    maps.Add(pl.ID, ids);
                }
                // Every unit in the walk is marked as wired; group members the walk did not reach
                // keep their current IsUsed flag.
                foreach (int id in pl.SubIDList)
                {
                    CommonUtil.GetPlayerByID(Scr.Players,id).IsUsed = true;
                }
            }
            CreatePlayerGrid(playerDraw, playerContainer);
        }
        private void Wiring2(IList<PlayerBase> players, IList<PlayerBase> entrancePlayer)
        {
            // Identical to Wiring1 except that the order comes from CreateWiring2, the rightward
            // zigzag.
            int type = 0;
            PlayerTW54 pl;
            IList<int> ids;
            foreach (PlayerBase b in entrancePlayer)
            {
                pl = b as PlayerTW54;
                pl.SubUnitCount = GetGroupPlayer(b).Count;
                pl.SubIDList = GetGroupPlayer(b);
                ids = CreateWiring2(pl);
                pl.SubIDList = ids;
                if (maps.ContainsKey(pl.ID))
                {
                    maps[pl.ID] = ids;
                }
                else
                {
                    maps.Add(pl.ID, ids);
                }
                foreach (int id in pl.SubIDList)
                {
                    CommonUtil.GetPlayerByID(Scr.Players, id).IsUsed = true;
                }
            }
            CreatePlayerGrid(playerDraw, playerContainer);
        }


        private void btnWiring1_Click(object sender, EventArgs e)
        {
            // After wiring, the screen data is written to Data/Data-50.xml under Path and read
            // back, so Scr becomes the reloaded object graph. SetPlayerParent runs only after that
            // reload, on the new Scr.
            Wiring1(Scr.Players,selectedPlayer);
                CommonUtil.SetScreen50Data(Scr, Path + "/Data/Data-50.xml");
                Scr = CommonUtil.Get50ScreenData();
            SetPlayerParent();
        }

        private void btnWiring2_Click(object sender, EventArgs e)
        {
            // Same wire, save and reload sequence, using the rightward scan.
            Wiring2(Scr.Players, selectedPlayer);
                CommonUtil.SetScreen50Data(Scr, Path + "/Data/Data-50.xml");
                Scr = CommonUtil.Get50ScreenData();
            SetPlayerParent();
        }

        private void btnMenuWiring1_Click(object sender, EventArgs e)
        {
            // Menu version of the leftward wire, save and reload sequence.
            Wiring1(Scr.Players, selectedPlayer);
            CommonUtil.SetScreen50Data(Scr, Path + "/Data/Data-50.xml");
            Scr = CommonUtil.Get50ScreenData();
            SetPlayerParent();
        }

        private void btnManualWiring_Click(object sender, EventArgs e)
        {
        }


        private void btnCancelManualWiring_Click(object sender, EventArgs e)
        {
            // Leaves manual wiring: both scan buttons come back, mainID goes to -1, and the grid
            // is redrawn with the cleared state.
            btnWiring1.Enabled = true;
            btnWiring2.Enabled = true;

            mainID = -1;
            CreatePlayerGrid(playerDraw, playerContainer);

        }


        private void buttonX1_Click(object sender, EventArgs e)
        {
            // Same leftward wire, save and reload sequence as btnWiring1_Click.
            Wiring1(Scr.Players, selectedPlayer);
            CommonUtil.SetScreen50Data(Scr, Path + "/Data/Data-50.xml");
            Scr = CommonUtil.Get50ScreenData();
            SetPlayerParent();
        }

        private void buttonX2_Click(object sender, EventArgs e)
        {
            // Same rightward wire, save and reload sequence as btnWiring2_Click.
            Wiring2(Scr.Players, selectedPlayer);
            CommonUtil.SetScreen50Data(Scr, Path + "/Data/Data-50.xml");
            Scr = CommonUtil.Get50ScreenData();
            SetPlayerParent();
        }

        private void btnWiringManual_Click(object sender, EventArgs e)
        {
            // The auto and manual buttons act as a pair of options; this handler checks manual and
            // unchecks auto, and buttonX1_Click_1 does the reverse.
            btnAutoWiring.Checked = false;
            btnWiringManual.Checked = true;
        }

        private void buttonX2_Click_1(object sender, EventArgs e)
        {
            // Merges the selected units into one new group. A selection holding more than one
            // entrance is refused, since a group may have only one entrance.
            int count = 0;//入口点数量
            PlayerBase pb;
            foreach (PlayerBase p in selectedPlayer)
            {
                pb = p as PlayerBase;
                if (pb.IsMain)
                    count++;
            }
            if (count > 1)
            {
                MessageBox.Show(this, MultiLanguage.GetNames(this.Name, "canotexistmorethanoneentrance"));
                return;
            }
            else
            {
                foreach (PlayerBase p in selectedPlayer)
                {
                    pb = p as PlayerBase;
                    foreach (IList<int> g in Scr.Group)
                    {
                        // Walking each group backwards lets RemoveAt drop every copy of the ID
                        // without skipping the element that slides into the freed index. Removed
                        // units turn grey until they are recoloured below.
                        for (int i = g.Count - 1; i >= 0; i--)
                        {
                            if (g[i] == pb.ID)
                            {
                                pb.GroupColor = Color.FromArgb(192, 192, 192);
                                g.RemoveAt(i);
                            }
                        }
                    }
                }

                IList<int> groups = new List<int>();
                foreach (PlayerBase p in selectedPlayer)
                {
                    pb = p as PlayerBase;
                    groups.Add(pb.ID);
                    pb.GroupColor = groupColor[currentGroupColor];
                }
                // The colour index wraps to 0 after the last palette entry, so with 4 colours it
                // cycles 0, 1, 2, 3, 0. The new group can be appended safely because every
                // selected ID was stripped from its old groups above.
                currentGroupColor++;
                if (currentGroupColor >= groupColor.Count)
                    currentGroupColor = 0;

                Scr.Group.Add(groups);
                CreatePlayerGrid(playerDraw, playerContainer);
                // After a merge only splitting is offered.
                btnMerger.Enabled = false;
                btnSplit.Enabled = true;
            }
        }

        private void buttonX3_Click(object sender, EventArgs e)
        {
            // Splits the selection out of its groups after a Yes/No confirmation; answering No
            // returns before anything changes.
            DialogResult dr = DevComponents.DotNetBar.MessageBoxEx.Show(MultiLanguage.GetNames(this.Name,"willremovewiringdatasurecontinue"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            if (dr == DialogResult.No) return;

            PlayerBase pb;

            foreach (PlayerBase p in selectedPlayer)
            {
                pb = p as PlayerBase;
                foreach (IList<int> g in Scr.Group)
                {
                    // Same backward removal as merging; each unit found in a group is also greyed
                    // and marked as not wired.
                    for (int i = g.Count - 1; i >= 0; i--)
                    {
                        if (g[i] == pb.ID)
                        {
                            pb.GroupColor = Color.FromArgb(192, 192, 192);
                            pb.IsUsed = false;
                            g.RemoveAt(i);
                        }
                    }
                }
            }
            foreach (PlayerBase p in selectedPlayer)
            {
                pb = p as PlayerBase;
                // Each unit that CheckIsWiring reports as wired loses its ID from the walk order
                // stored in maps under its entrance, and its Data.Origin goes back to (0,0). The
                // list is written back under the same key.
                if (CheckIsWiring(pb))
                {
                    if (pb.EntrancePlayer != null)
                    {
                        if (maps != null)
                        {
                            //如果有该主元件
                            if (maps.ContainsKey(pb.EntrancePlayer.ID))
                            {
                                IList<int> ids = maps[pb.EntrancePlayer.ID];
                                if (ids != null)
                                {
                                    //如果包涵
                                    if (ids.Contains(pb.ID))
                                    {
                                        //移除元素
                                        ids.Remove(pb.ID);
                                    }
                                    //重置元素
                                    maps[pb.EntrancePlayer.ID] = ids;
                                }
                            }
                        }
                    }
                    pb.IsUsed = false;
                    (pb as PlayerTW54).Data.Origin = new Point(0, 0);
                }
                // An entrance also loses its own maps entry and its entrance mark, so the group
                // needs a new entrance before it can be wired again. For an entrance set by
                // buttonItem1_Click, EntrancePlayer points to itself, so the key is its own ID.
                if (pb.IsMain)
                {
                    maps.Remove(pb.EntrancePlayer.ID);
                    pb.IsMain = false;
                }
            }
            CreatePlayerGrid(playerDraw, playerContainer);
            btnMerger.Enabled = true;
            btnSplit.Enabled = false;
            // The wiring buttons stay disabled until an entrance is set again, and merging becomes
            // available.
            btnAutoWiring.Enabled = btnWiringManual.Enabled = false;
        }

        #region 事件
        private void frmMain_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends a rubber-band drag by releasing the capture and the cursor clip. It then draws
            // the frame once more, which erases it because a reversible frame inverts the screen
            // pixels. That call also fixes the final selection before MouseRect is cleared.
            playerDraw.Capture = false;
            Cursor.Clip = Rectangle.Empty;
            MouseIsDown = false;
            //draw玩具矩形
            DrawRectangle1();
            this.MouseRect = Rectangle.Empty;
        }

        private void frmMain_MouseMove(object sender, MouseEventArgs e)
        {
            // Only a drag with the button held resizes the frame.
            if (this.MouseIsDown)
            {
                ResizeToRectangle1(new Point(e.Location.X, e.Location.Y));
            }
        }

        private void frmMain_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag set here is what lets MouseMove resize the frame.
            MouseIsDown = true;
            DrawStart1(e.Location);
        }

        void ResizeToRectangle1(Point p)
        {
            // The first DrawRectangle1 inverts the old frame away, the size is changed, and the
            // second call draws the new frame. Width and height are measured from the fixed start
            // point, so dragging left or up makes them negative.
            DrawRectangle1();
            MouseRect.Width = p.X - MouseRect.Left;
            MouseRect.Height = p.Y - MouseRect.Top;
            DrawRectangle1();
        }

        void DrawRectangle1()
        {
            // Besides drawing the frame in screen coordinates, each call rebuilds selectedPlayer
            // from scratch and redraws the grid, so the selection follows the frame during a drag.
            Console.WriteLine(MouseRect.ToString());
            Rectangle RRect = playerDraw.RectangleToScreen(MouseRect);
            ControlPaint.DrawReversibleFrame(RRect, Color.White, System.Windows.Forms.FrameStyle.Dashed);
            selectedPlayer.Clear();
            int leftX, topY, topRightX, topRightY, bottomLeftX, bottomLeftY, bottomRightX, bottomRightY;
            foreach (PlayerBase ply in Scr.Players)
            {
                leftX = _gridWidth * ply.Column;
                topY = GRID_HEIGHT * ply.Row;

                topRightX = _gridWidth * (ply.Column + 1);
                topRightY = GRID_HEIGHT * ply.Row;
                bottomLeftX = _gridWidth * ply.Column;
                bottomLeftY = GRID_HEIGHT * (ply.Row + 1);
                bottomRightX = _gridWidth * (ply.Column + 1);
                bottomRightY = GRID_HEIGHT * (ply.Row + 1);
                // A unit is selected only when its whole cell lies inside MouseRect. Example with
                // a cell width of 60 and a height of 40: the unit at row 1, column 2 spans x
                // 120-180 and y 40-80. A rectangle at (100,30) of size 90x60 reaches (190,90), so
                // that unit is selected. A rectangle dragged up or left has a negative size, so no
                // unit passes the right and bottom tests.
                if (leftX >= MouseRect.X && topY >= MouseRect.Y && leftX + _gridWidth <= MouseRect.X + MouseRect.Width && topY + GRID_HEIGHT <= MouseRect.Y + MouseRect.Height)
                {
                    selectedPlayer.Add(ply);
                }
            }
            CreatePlayerGrid(playerDraw, playerContainer);
        }

        void DrawStart1(Point StartPoint)
        {
            playerDraw.Capture = true;
            // Capture keeps mouse events on playerDraw during the drag. The clip confines the
            // cursor to a rectangle the size of the form's client area, placed at playerDraw's
            // origin. The frame starts as an empty rectangle at the press point.
            Cursor.Clip = playerDraw.RectangleToScreen(new Rectangle(0, 0, ClientSize.Width, ClientSize.Height));
            this.MouseRect = new Rectangle(StartPoint.X, StartPoint.Y, 0, 0);
        }


        private void buttonX1_Click_1(object sender, EventArgs e)
        {
            // Switches to automatic wiring and enables all four scan buttons, whether or not an
            // entrance has been set.
            btnAutoWiring.Checked=true;
            btnWiringManual.Checked=false;
            btnWiring1.Enabled = btnWiring2.Enabled = btnMenuWiring1.Enabled = btnMenuWiring2.Enabled = true;
        }
        #endregion

        private void btnCancelWiring_Click(object sender, EventArgs e)
        {
            // Undoes wiring for the first selected unit only, and does nothing unless
            // CheckIsWiring reports that unit as wired.
            if (!CheckIsWiring(selectedPlayer[0])) return;
            //如果点到入口点
            if (selectedPlayer[0].IsMain)
            {
                // SubIDList is copied first because removing from it while enumerating it would
                // make the foreach throw. Every unit except the entrance is released, and
                // SubUnitCount drops by one for each, so a walk of 5 IDs with a count of 5 ends at
                // 1. The maps entry becomes a fresh list holding just the entrance's ID.
                IList<int> ids = new List<int>();
                foreach (int c in selectedPlayer[0].SubIDList)
                {
                    ids.Add(c);
                }
                foreach (int c in ids)
                {
                    PlayerTW54 pl = CommonUtil.GetPlayerByID(Scr.Players,c) as PlayerTW54;
                    if (pl.ID != selectedPlayer[0].ID)
                    {
                        pl.IsUsed = false;
                        selectedPlayer[0].SubIDList.Remove(c);
                        selectedPlayer[0].SubUnitCount--;
                    }
                }
                if (maps.ContainsKey(selectedPlayer[0].ID))
                {
                    List<int> list = new List<int>() { selectedPlayer[0].ID };
                    maps[selectedPlayer[0].ID] = list;
                }
            }
            else
            {
                // A member is removed from its entrance's SubIDList and from the maps list, and
                // the entrance's SubUnitCount then follows the map list's length. For example, a
                // list of 6 IDs leaves a count of 5.
                selectedPlayer[0].EntrancePlayer.SubIDList.Remove(selectedPlayer[0].ID);
                selectedPlayer[0].IsUsed = false;
                if (maps.ContainsKey(selectedPlayer[0].EntrancePlayer.ID))
                {
                    IList<int> list = maps[selectedPlayer[0].EntrancePlayer.ID];
                    list.Remove(selectedPlayer[0].ID);
                    maps[selectedPlayer[0].EntrancePlayer.ID] = list;
                    selectedPlayer[0].EntrancePlayer.SubUnitCount = list.Count;
                }
            }
            // Redraws, then saves and reloads the screen data the same way as the wiring handlers.
            CreatePlayerGrid(playerDraw, playerContainer);
            CommonUtil.SetScreen50Data(Scr, Path + "/Data/Data-50.xml");
            Scr = CommonUtil.Get50ScreenData();
            SetPlayerParent();
        }

        private void btnMenuWiring2_Click(object sender, EventArgs e)
        {
            Wiring2(Scr.Players, selectedPlayer);
            CommonUtil.SetScreen50Data(Scr, Path + "/Data/Data-50.xml");
            Scr = CommonUtil.Get50ScreenData();
            SetPlayerParent();
        }



        private void btnSetIP_Click(object sender, EventArgs e)
        {
            // CloseDev runs before the dialog opens. The dialog gets all units, the first selected
            // unit as a PlayerTW54 and the data Path, and the grid is redrawn unless the dialog
            // was cancelled.
            CloseDev();
            SetEntrancePlayerForm frm = new SetEntrancePlayerForm(Scr.Players, selectedPlayer[0] as PlayerTW54,Path) { StartPosition = System.Windows.Forms.FormStartPosition.CenterParent };
            DialogResult d = frm.ShowDialog(this);
            if (d == DialogResult.Cancel) return;
            CreatePlayerGrid(playerDraw, playerContainer);
        }

        private void btnMenuOffset_Click(object sender, EventArgs e)
        {
            // Opens the offset dialog for the first selected unit, centred on this form.
            PlayerOffsetForm frm = new PlayerOffsetForm() { Player=selectedPlayer[0],  StartPosition = System.Windows.Forms.FormStartPosition.CenterParent };
            DialogResult d = frm.ShowDialog(this);
        }

        private void btnWiringMenu_Click(object sender, EventArgs e)
        {

        }
        private void SetCasCadeModeOnOff(byte value, CommandArg cmdArg)
        {
            // Commands go to entrance units only, which GetAllEntrancePlayer picks from
            // Scr.Players. The busy state and the zoom lock are set only when at least one
            // entrance exists, while ResetStatusControl runs either way.
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            int curPlayerIndex = 0;
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            // Each progress report names its entrance in AppendData. Under lock(this), the percent
            // is copied to that entrance and to every unit in its SubIDList, and each member's
            // progress is drawn with the commandSending label. IDs with no unit in Scr.Players are
            // skipped. Completion goes to the handler that EntranceCompletion builds from the
            // entrance count.
            pCommand.SetCascadeONOFFCommand(delegate(ThreadEventArgs arg)
            {
                lock (this)
                {
                    OperationResult res = arg.Data as OperationResult;
                    PlayerBase curPlayer = res.AppendData as PlayerBase;
                    curPlayer.ProgressPercent = arg.Percent;
                    curPlayer.CommandStatus = true;
                    foreach (int item in curPlayer.SubIDList)
                    {
                        PlayerBase subPlayer = CommonUtil.GetPlayerByID(Scr.Players, item);
                        if (subPlayer != null)
                        {
                            subPlayer.ProgressPercent = curPlayer.ProgressPercent;
                            subPlayer.CommandStatus = true;
                            CreateProgressPercent(subPlayer, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "commandSending"));
                        }
                    }
                }
            }, EntranceCompletion(players.Count), value, cmdArg);
        }
        private void btnCasCadeMode_Click(object sender, EventArgs e)
        {
            if (IsBusy)
                ShowBusyMsgBox();
            else
            {
                // The combo's selected value is parsed with invariant culture, so it reads the
                // same under any locale. The value is stored on the global data and on every unit
                // before sending. The (byte) cast keeps only the low 8 bits in the default
                // unchecked context, so 300 would be sent as 44.
                int value = Int32.Parse(cbCaseCadeMode.ComboBoxEx.SelectedValue.ToString(), NumberFormatInfo.InvariantInfo);
                CommandArg cmdArg = new CommandArg();
                cmdArg.MbAddr = 0;
                Scr.GlobalData.CascadeONOFF = value;
                foreach (PlayerBase item in Scr.Players)
                {
                    item.Data.CascadeONOFF = value;
                }
                SetCasCadeModeOnOff((byte)value, cmdArg);
            }
        }

        private void SetCasCadeSpeed(byte value, CommandArg cmdArg)
        {
            // Same entrance-only send and progress copying as SetCasCadeModeOnOff, using the
            // cascade speed command.
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            int curPlayerIndex = 0;
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            pCommand.SetCascadeSpeedCommand(delegate(ThreadEventArgs arg)
            {
                lock (this)
                {
                    OperationResult res = arg.Data as OperationResult;
                    PlayerBase curPlayer = res.AppendData as PlayerBase;
                    curPlayer.ProgressPercent = arg.Percent;
                    curPlayer.CommandStatus = true;
                    foreach (int item in curPlayer.SubIDList)
                    {
                        PlayerBase subPlayer = CommonUtil.GetPlayerByID(Scr.Players, item);
                        if (subPlayer != null)
                        {
                            subPlayer.ProgressPercent = curPlayer.ProgressPercent;
                            subPlayer.CommandStatus = true;
                            CreateProgressPercent(subPlayer, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "commandSending"));
                        }
                    }
                }
            }, EntranceCompletion(players.Count), value, cmdArg);
        }


        private void btnCasCadeSpeed_Click(object sender, EventArgs e)
        {
            if (IsBusy)
                ShowBusyMsgBox();
            else
            {
                // Same parse, store and byte cast as the cascade mode handler, applied to the
                // speed value.
                int value = Int32.Parse(cbCasCadeSpeed.ComboBoxEx.SelectedValue.ToString(), NumberFormatInfo.InvariantInfo);
                CommandArg cmdArg = new CommandArg();
                cmdArg.MbAddr = 0;
                Scr.GlobalData.CascadeSpeed = value;
                foreach (PlayerBase item in Scr.Players)
                {
                    item.Data.CascadeSpeed = value;
                }
                SetCasCadeSpeed((byte)value, cmdArg);
            }
        }

        /// <summary>
        /// Same pattern, switching the firmware section.
        /// </summary>
        private void SetSwitchFPGASection(int val, CommandArg cmdArg)
        {
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            int curPlayerIndex = 0;
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            // val reaches the command as an int, without the byte cast that the cascade senders
            // apply.
            pCommand.ChangeFPGASectionCommand(delegate(ThreadEventArgs arg)
            {
                lock (this)
                {
                    OperationResult res = arg.Data as OperationResult;
                    PlayerBase curPlayer = res.AppendData as PlayerBase;
                    curPlayer.ProgressPercent = arg.Percent;
                    curPlayer.CommandStatus = true;
                    foreach (int item in curPlayer.SubIDList)
                    {
                        PlayerBase subPlayer = CommonUtil.GetPlayerByID(Scr.Players, item);
                        if (subPlayer != null)
                        {
                            subPlayer.ProgressPercent = curPlayer.ProgressPercent;
                            subPlayer.CommandStatus = true;
                            CreateProgressPercent(subPlayer, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "commandSending"));
                        }
                    }
                }
            }, EntranceCompletion(players.Count), val, cmdArg);
        }
        private void btnSwitchFpgaSection_Click(object sender, EventArgs e)
        {
            if (IsBusy)
                ShowBusyMsgBox();
            else
            {
                // Always sends 0 as the section value, with module address 0.
                CommandArg cmdArg = new CommandArg();
                cmdArg.MbAddr = 0;
                SetSwitchFPGASection(0, cmdArg);
            }
        }

        private Bitmap CreateCorrectionDataTextBmp(PlayerBase player, string text)
        {
            // Draws a strip just smaller than the progress area: the edit icon at x 1 and, only
            // when a correction file is set, the close icon at x 18 (1 + 15 + 2) and the blue text
            // at x 34 (1 + 15 + 15 + 3). A blank CorrectionDataFile, as IsWhiteOrEmpty judges it,
            // leaves only the edit icon.
            Bitmap bmp = new Bitmap(PROGRESS_WIDTH - 2, PROGRESS_HEIGHT - 1);

            Graphics g = Graphics.FromImage(bmp);
            int x = 1;
            int y = 0;

            
            g.DrawImage(bmpEdit, x, y + 2, 15, 15);
            if (!player.CorrectionDataFile.IsWhiteOrEmpty())
            {
                g.DrawImage(bmpcClose, x + 15 + 2, y + 2, 15, 15);
                g.DrawString(text, CORRECT_FILE_FONT , new SolidBrush(Color.Blue), x + 15 + 15 + 3, y );
            }
            g.Flush();
            return bmp;
        }

        private void CreateCorrectionDataText(PlayerBase player, Graphics g)
        {
            lock (this)
            {
                // Nothing is drawn on any other tab. The image shows just the file name and sits
                // PROGRESS_MARGIN in from the cell's left edge, PROGRESS_HEIGHT + 20 pixels above
                // its bottom edge.
                if (tabControl1.SelectedTabIndex == 5)	//如果是色温偏差
                {
                    Bitmap bitmap = CreateCorrectionDataTextBmp(player, System.IO.Path.GetFileName(player.CorrectionDataFile));
                    g.DrawImage(bitmap, _gridWidth* player.Column + PROGRESS_MARGIN, player.Row * GRID_HEIGHT + GRID_HEIGHT - PROGRESS_HEIGHT - 20);
                }
            }
        }
        private void btnDownCorrectionData_Click(object sender, EventArgs e)
        {
            // Status controls are reset only when _currentOperatePlayerAddr is empty, so existing
            // status is kept while operation addresses are pending.
            if (_currentOperatePlayerAddr.Count == 0)
            {
                ResetStatusControl();
            }
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "*.sdat|*.*";
            if (ofd.ShowDialog(this) == DialogResult.Cancel) return;
            pCommand.AllPlayers = Scr.Players;
            // The chosen path is stored on the first selected unit, which must already have an
            // entrance, because the unit is queued on that entrance.
            selectedPlayer[0].CorrectionDataFile = ofd.FileName;
            selectedPlayer[0].EntrancePlayer.CorrectionDataPlayerQueue.Enqueue(selectedPlayer[0]);
            // The entrance writes its queue unit by unit; a sequence still running takes this unit
            // too. Each unit shows its result.
            PlayerTW54 entrance = selectedPlayer[0].EntrancePlayer as PlayerTW54;
            // A new sequence starts only when the entrance reports that its last command has
            // finished. The first delegate ignores progress. The second runs for each unit under
            // lock(this), sets it to 100% and draws Success or Failed according to result.Status.
            if (entrance.IsFinishCommand)
            {
                pCommand.WriteCorrectionDataSequenceCommand(arg => { }, arg =>
                {
                    lock (this)
                    {
                        OperationResult result = arg.Data as OperationResult;
                        PlayerBase player = result.AppendData as PlayerBase;
                        player.ProgressPercent = 100;
                        player.CommandStatus = result.Status;
                        CreateProgressPercent(player, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, result.Status ? "Success" : "Failed"));
                    }
                }, callback, currentOperatePlayer, entrance, new CommandArg() { MbAddr = 0 });
            }
            // The file name is drawn at once, then the whole grid is rebuilt.
            CreateCorrectionDataText(selectedPlayer[0], playerDraw.CreateGraphics());
            CreatePlayerGrid(playerDraw, playerContainer);
        }

        private void SetDCONOFF(int mRow, int mCol, int moudleAddr, byte dc, byte ram, CommandArg cmdArg)
        {
            // Same entrance-only send as the cascade methods, through ModuleSetPowerONOFF with the
            // module row, column, dc and ram values. Each progress report is copied onto the
            // members in that entrance's SubIDList.
            IList<PlayerBase> players = CommonUtil.GetAllEntrancePlayer(Scr.Players);
            if (players.Count > 0)
            {
                IsCommandBusy(true);
                IsEnableZoom(false);
            }
            ResetStatusControl();
            int curPlayerIndex = 0;
            pCommand.Players = players;
            pCommand.AllPlayers = Scr.Players;
            pCommand.ModuleSetPowerONOFF(delegate(ThreadEventArgs arg)
            {
                lock (this)
                {
                    OperationResult res = arg.Data as OperationResult;
                    PlayerBase curPlayer = res.AppendData as PlayerBase;
                    curPlayer.ProgressPercent = arg.Percent;
                    curPlayer.CommandStatus = true;
                    foreach (int item in curPlayer.SubIDList)
                    {
                        PlayerBase subPlayer = CommonUtil.GetPlayerByID(Scr.Players, item);
                        if (subPlayer != null)
                        {
                            subPlayer.ProgressPercent = curPlayer.ProgressPercent;
                            subPlayer.CommandStatus = true;
                            CreateProgressPercent(subPlayer, playerDraw.CreateGraphics(), MultiLanguage.GetNames(this.Name, "commandSending"));
                        }
                    }
                }
            }, EntranceCompletion(players.Count), mRow, mCol, 0, dc, ram, cmdArg);
        }
    }
}
