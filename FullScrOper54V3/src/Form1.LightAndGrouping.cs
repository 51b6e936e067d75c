/*
 * Applies brightness, colour temperature and gamma to the screen's players, draws the player grid,
 * and handles mouse selection, grouping and manual wiring on that grid. The light and gamma
 * handlers write each value into Scr.GlobalData, into every player's Data, into the PlayerTW54
 * view of that player and into its SubPlayerData entries. They then send the value through
 * SetLight or SetGamma with an MbAddr of zero. Selection is shared through the selectedPlayer list
 * and each player's IsSelected flag. Wiring lives in maps (main ID to a list of player IDs), which
 * SetPlayerParent turns into EntrancePlayer links. The mouse handler branches on the selected tab
 * (1 and 5 are special) and on the mouse button, and it ends by redrawing through
 * CreateSelectedPlayerEdge and CreatePlayerGrid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonLib;
using CustomizeExtention;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using LanguageLib;
using PluginLib;
using TVComm.Tools;

namespace FullScrOper_54_V3
{
    public partial class Form1 : BaseFormV2
    {
        /// <summary>
        /// Turns the brightness and colour-temperature slider values into one RGB triple and pushes
        /// it to the shared data, the single-colour controls, every player and the screen. Returns
        /// at once with a message while IsBusy is set.
        /// </summary>
        private void btnLightSend_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }



            // LightCaculator combines both slider values with the primary-colour data read from
            // Data/SanYuanSe.xml under Path, so the result depends on that file as well as the
            // sliders.
            LightCaculator l=new LightCaculator();
            CommonLib.RGB r=l.Caculator(sliderLight.Value,sliderColorTemp.Value,CommonUtil.GetCurrentSanYuanSe(Path+"/Data/SanYuanSe.xml"));

            Scr.GlobalData.Brightness=sliderLight.Value;
            Scr.GlobalData.ColorTemperature=sliderColorTemp.Value;
            Scr.GlobalData.BrightnessR=r.R;
            Scr.GlobalData.BrightnessG=r.G;
            Scr.GlobalData.BrightnessB=r.B;

            // The single-colour handlers are detached so that the programmatic updates below do
            // not run them. They are reattached only after both the numeric inputs and the sliders
            // hold r.
            sliderLightSingleRed.ValueChanging-=sliderLightSingleRed_ValueChanging;
            sliderLightSingleGreen.ValueChanging-=sliderLightSingleRed_ValueChanging;
            sliderLightSingleBlue.ValueChanging-=sliderLightSingleRed_ValueChanging;

            intLightSingleRed.ValueChanged-=intLightSingleRed_ValueChanged;
            intLightSingleGreen.ValueChanged-=intLightSingleRed_ValueChanged;
            intLightSingleBlue.ValueChanged-=intLightSingleRed_ValueChanged;

            intLightSingleRed.Value=r.R;
            intLightSingleGreen.Value=r.G;
            intLightSingleBlue.Value=r.B;

            // The sliders copy from the numeric inputs rather than from r, so each slider ends up
            // with whatever value its numeric input actually accepted.
            sliderLightSingleRed.Value=intLightSingleRed.Value;
            sliderLightSingleGreen.Value=intLightSingleGreen.Value;
            sliderLightSingleBlue.Value=intLightSingleBlue.Value;

            intLightSingleRed.ValueChanged+=intLightSingleRed_ValueChanged;
            intLightSingleGreen.ValueChanged+=intLightSingleRed_ValueChanged;
            intLightSingleBlue.ValueChanged+=intLightSingleRed_ValueChanged;

            sliderLightSingleRed.ValueChanging+=sliderLightSingleRed_ValueChanging;
            sliderLightSingleGreen.ValueChanging+=sliderLightSingleRed_ValueChanging;
            sliderLightSingleBlue.ValueChanging+=sliderLightSingleRed_ValueChanging;

            // Each player gets the same five values three times: through its PlayerBase Data,
            // through the PlayerTW54 view obtained with 'as', and through every entry of that
            // view's SubPlayerData.
            foreach (PlayerBase p in Scr.Players)
            {
                p.Data.Brightness=sliderLight.Value;
                p.Data.ColorTemperature=sliderColorTemp.Value;
                p.Data.BrightnessR=r.R;
                p.Data.BrightnessG=r.G;
                p.Data.BrightnessB=r.B;

                PlayerTW54 pp=p as PlayerTW54;
                pp.Data.Brightness=sliderLight.Value;
                pp.Data.ColorTemperature=sliderColorTemp.Value;
                pp.Data.BrightnessR=r.R;
                pp.Data.BrightnessG=r.G;
                pp.Data.BrightnessB=r.B;

                foreach (PlayerTW54 p1 in pp.SubPlayerData)
                {
                    p1.Data.Brightness=sliderLight.Value;
                    p1.Data.ColorTemperature=sliderColorTemp.Value;
                    p1.Data.BrightnessR=r.R;
                    p1.Data.BrightnessG=r.G;
                    p1.Data.BrightnessB=r.B;
                }
            }
            CommandArg arg=new CommandArg{MbAddr=0x0};
            // Persists the triple as a comma-joined string, for example R=255, G=200, B=180 is
            // stored as "255,200,180".
            RegHelper.WriteValue(FULLSCREEN_V3_KEY,BRIGHTNESS,"{0},{1},{2}".FormatWith(r.R,r.G,r.B));
            // The command goes only to the entrance players that GetAllEntrancePlayer picks out of
            // Scr.Players, not to every player.
            SetLight(CommonUtil.GetAllEntrancePlayer(Scr.Players),r,arg);
        }

        /// <summary>
        /// Sends the raw R, G and B from the three numeric inputs straight to the entrance players.
        /// Unlike btnLightSend_Click, it does not change GlobalData or player data and does not
        /// persist anything.
        /// </summary>
        private void btnSendLight_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            LightCaculator l=new LightCaculator();
            CommonLib.RGB r=new CommonLib.RGB();
            r.R=intLightR.Value;
            r.G=intLightG.Value;
            r.B=intLightB.Value;

           
            CommandArg arg=new CommandArg{MbAddr=0x0};

            SetLight(CommonUtil.GetAllEntrancePlayer(Scr.Players),r,arg);
        }

        /// <summary>
        /// Applies the dblSimple value, cast to float, as gamma. The checked radio button decides
        /// whether all channels or one channel change. If none of the four buttons is checked,
        /// nothing is stored or sent.
        /// </summary>
        private void btnSimpleSet_Click(object sender, EventArgs e)
        {
            if (IsBusy)
            {
                ShowBusyMsgBox();
                return;
            }

            if(rbGammaAll.Checked)
            {
                // The all-channels case sets GammaRGB and the three per-channel values together,
                // at the global, player, PlayerTW54 and sub-player levels.
                Scr.GlobalData.GammaRGB=(float)dblSimple.Value;
                Scr.GlobalData.GammaR=(float)dblSimple.Value;
                Scr.GlobalData.GammaG=(float)dblSimple.Value;
                Scr.GlobalData.GammaB=(float)dblSimple.Value;

                foreach (PlayerBase p in Scr.Players)
                {
                    p.Data.GammaRGB=(float)dblSimple.Value;
                    p.Data.GammaR=(float)dblSimple.Value;
                    p.Data.GammaG=(float)dblSimple.Value;
                    p.Data.GammaB=(float)dblSimple.Value;

                    PlayerTW54 pp=p as PlayerTW54;
                    pp.Data.GammaRGB=(float)dblSimple.Value;
                    pp.Data.GammaR=(float)dblSimple.Value;
                    pp.Data.GammaG=(float)dblSimple.Value;
                    pp.Data.GammaB=(float)dblSimple.Value;

                    foreach (PlayerTW54 p1 in pp.SubPlayerData)
                    {
                        p1.Data.GammaRGB=(float)dblSimple.Value;
                        p1.Data.GammaR=(float)dblSimple.Value;
                        p1.Data.GammaG=(float)dblSimple.Value;
                        p1.Data.GammaB=(float)dblSimple.Value;
                    }
                }


                CommandArg arg=new CommandArg{MbAddr=0X00};
                SetGamma(ColorRGB.All,(float)dblSimple.Value,arg);
            }
            else if(rbR.Checked)
            {
                // Only the red gamma changes here. Unlike the all-channels branch, this one writes
                // p.Data and the sub-players but not pp.Data; the green and blue branches follow
                // the same pattern.
                Scr.GlobalData.GammaR=(float)dblSimple.Value;

                foreach (PlayerBase p in Scr.Players)
                {
                    p.Data.GammaR=(float)dblSimple.Value;

                    PlayerTW54 pp=p as PlayerTW54;
                    foreach (PlayerTW54 p1 in pp.SubPlayerData)
                    {
                        p1.Data.GammaR=(float)dblSimple.Value;
                    }
                }

                CommandArg arg=new CommandArg{MbAddr=0x00};
                SetGamma(ColorRGB.R,(float)dblSimple.Value,arg);
            }
            else if(rbG.Checked)
            {
                Scr.GlobalData.GammaG=(float)dblSimple.Value;

                foreach (PlayerBase p in Scr.Players)
                {
                    p.Data.GammaG=(float)dblSimple.Value;

                    PlayerTW54 pp=p as PlayerTW54;
                    foreach (PlayerTW54 p1 in pp.SubPlayerData)
                    {
                        p1.Data.GammaG=(float)dblSimple.Value;
                    }
                }

                CommandArg arg=new CommandArg{MbAddr=0X00};
                SetGamma(ColorRGB.G,(float)dblSimple.Value,arg);
            }
            else if(rbB.Checked)
            {
                Scr.GlobalData.GammaB=(float)dblSimple.Value;

                foreach (PlayerBase p in Scr.Players)
                {
                    p.Data.GammaB=(float)dblSimple.Value;

                    PlayerTW54 pp=p as PlayerTW54;
                    foreach (PlayerTW54 p1 in pp.SubPlayerData)
                    {
                        p1.Data.GammaB=(float)dblSimple.Value;
                    }
                }

                CommandArg arg=new CommandArg{MbAddr=0X00};
                SetGamma(ColorRGB.B,(float)dblSimple.Value,arg);
            }
        }

        
        private void sliderLightPercent_ValueChanged(object sender, EventArgs e)
        {
            // Chained assignment copies one slider value into all three numeric inputs, for
            // example 60 makes R, G and B all 60.
            intLightR.Value=intLightG.Value=intLightB.Value=sliderLightPercent.Value;
        }

        /// <summary>
        /// Skips drawing once isClosing is set. Otherwise it rebuilds the grid and then draws edges
        /// on a fresh Graphics from the control.
        /// </summary>
        private void playerDraw_Paint(object sender, PaintEventArgs e)
        {
            if(!isClosing)
            {
                CreatePlayerGrid(playerDraw,playerContainer);
                CreateSelectedPlayerEdge(playerDraw.CreateGraphics());
            }
        }
        /// <summary>
        /// Draws an outline in playerEdgeColor around every player's cell at (_gridWidth*Column,
        /// GRID_HEIGHT*Row). Selected cells are then redrawn in selectedPlayerEdgColor, so their
        /// colour wins. Last, the 24x24 bmpSelect icon is placed at each selected cell's
        /// bottom-right corner, 2 px in and above the progress strip. For example, with _gridWidth
        /// 100, GRID_HEIGHT 80 and PROGRESS_HEIGHT 10, a cell at column 1, row 0 has its icon at
        /// (174, 44).
        /// </summary>
        private void CreateSelectedPlayerEdge(Graphics g)
        {
            int x,y;
            PlayerBase pb;

            foreach (PlayerBase p in Scr.Players)
            {
                pb=p;
                x=_gridWidth*pb.Column;
                y=GRID_HEIGHT*pb.Row;
                g.DrawRectangle(new Pen(new SolidBrush(playerEdgeColor),1),x,y,_gridWidth,GRID_HEIGHT);
            }
            foreach (PlayerBase p in selectedPlayer)
            {
                pb=p;
                x=_gridWidth*pb.Column;
                y=GRID_HEIGHT*pb.Row;
                g.DrawRectangle(new Pen(new SolidBrush(selectedPlayerEdgColor),1),x,y,_gridWidth,GRID_HEIGHT);
            }
            foreach (PlayerBase p in selectedPlayer)
            {
                pb=p;
                x=_gridWidth*pb.Column;
                y=GRID_HEIGHT*pb.Row;

                g.DrawImage(bmpSelect,x+_gridWidth-24-2,y+GRID_HEIGHT-PROGRESS_HEIGHT-24-2,24,24);
            }
        }

        /// <summary>
        /// Counts a player as wired when its ID appears in any ID list in maps, or when it is a
        /// main player, even if it appears in no list. The inner break leaves the list, and the
        /// flag check leaves the outer loop.
        /// </summary>
        private bool CheckIsWiring(PlayerBase player)
        {
            bool flag=false;
            foreach (KeyValuePair<int,IList<int>> kvp in maps)
            {
                foreach (int id in kvp.Value)
                {
                    if (player.ID==id)
                    {
                        flag=true;
                        break;
                    }
                }
                if (flag)
                {
                    break;
                }
            }
            if (player.IsMain)
                flag=true;
            return flag;
        }

        /// <summary>
        /// True when one list in Scr.Group holds both mainID and the player's ID. When called with
        /// the player's own ID as mainID, it simply tests whether the player belongs to any group.
        /// </summary>
        private bool CheckIsInGroup(int mainID,PlayerBase player)
        {
            bool flag=false;
            foreach (IList<int> item in Scr.Group)
            {
                if (item.Contains(mainID)&&item.Contains(player.ID))
                {
                    flag=true;
                    break;
                }
            }
            return flag;
        }
        /// <summary>
        /// Rebuilds entrance links from maps. In each list, the first ID becomes its own
        /// EntrancePlayer and every later ID points to that first player. Every listed player is
        /// marked IsUsed. Manual wiring creates new lists with mainID first, so the main player
        /// becomes the entrance.
        /// </summary>
        private void SetPlayerParent()
        {
            int i;
            PlayerBase p=null,pp;

            foreach (KeyValuePair<int,IList<int>> kvp in maps)
            {
                i=0;
                p=null;
                foreach (int id in kvp.Value)
                {
                    pp=CommonUtil.GetPlayerByID(Scr.Players,id);
                    pp.IsUsed=true;
                    if (i==0)
                    {
                        p=pp;
                        pp.EntrancePlayer=pp;
                        i++;
                       
                    }
                    else
                    {
                        pp.EntrancePlayer=p;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a press on the player grid. It selects the clicked cell's player according to
        /// the tab, the mouse button and the Ctrl key, enables menu items, handles the
        /// correction-data hit boxes on tab 5, and on left clicks with manual wiring checked adds
        /// players to the main player's wiring list. GetLocation's Y and X are passed to
        /// Scr.GetPlayer in that order.
        /// </summary>
        private void playerDraw_MouseDown1(object sender, MouseEventArgs e)
        {
            Point p=GetLocation(e.X,e.Y);
            PlayerBase player=Scr.GetPlayer(p.Y,p.X);

            

            if (tabControl1.SelectedTabIndex==1)
            {
                // Group membership decides between merging (ungrouped) and splitting (grouped).
                // Wiring actions are enabled only for a grouped main player.
                if (CheckIsInGroup(player.ID,player))
                {
                    btnMerger.Enabled=false;
                    btnSplit.Enabled=true;
                    if (player.IsMain)
                    {
                        btnAutoWiring.Enabled=true;
                        btnAutoWiring.Enabled=true;
                        btnMenuWiring1.Enabled=true;
                        btnMenuWiring2.Enabled=true;
                        btnWiringManual.Enabled=true;

                    }
                    else
                    {
                        btnAutoWiring.Enabled=false;
                        btnAutoWiring.Enabled=false;
                        btnMenuWiring1.Enabled=false;
                        btnMenuWiring2.Enabled=false;
                        btnWiringManual.Enabled=false;
                    }
                }
                else
                {
                    
                    btnMerger.Enabled=true;
                    btnSplit.Enabled=false;
                    btnAutoWiring.Enabled=false;
                    btnWiringManual.Enabled=false;
                    btnMenuWiring1.Enabled=false;
                    btnMenuWiring2.Enabled=false;
                }

                if (e.Button!=System.Windows.Forms.MouseButtons.Right)
                {
                   
                    

                    // Ctrl+left click toggles the player in the selection. A plain left click
                    // clears the IsSelected flags of the previous selection and makes this player
                    // the only entry.
                    if((Control.ModifierKeys&Keys.Control)==Keys.Control)
                    {
                        if (selectedPlayer.Contains(player))
                        {
                            
                            selectedPlayer.Remove(player);
                            player.IsSelected=false;
                        }
                        else if (!player.IsSelected)
                        {
                            
                            selectedPlayer.Add(player);
                            player.IsSelected=true;
                        }

                    }
                    else
                    {
                        foreach (PlayerBase p1 in selectedPlayer)
                        {
                            p1.IsSelected=false;
                        }
                        selectedPlayer.Clear();
                        selectedPlayer.Add(player);
                        
                        CreateSelectedPlayerEdge(playerDraw.CreateGraphics());
                        CreatePlayerGrid(playerDraw,playerContainer);
                    }
                    

                }
                else
                {
                    // Ctrl+right click only adds, never removes, so the context menu acts on the
                    // existing selection plus this player. A plain right click makes this player
                    // the whole selection.
                    if((Control.ModifierKeys&Keys.Control)==Keys.Control)
                    {
                        if (!selectedPlayer.Contains(player))
                        {
                            
                            selectedPlayer.Add(player);
                            player.IsSelected=true;
                        }
                       

                    }
                    else
                    {
                        selectedPlayer.Clear();
                        selectedPlayer.Add(player);
                        player.IsSelected=true;
                        
                    }
                    CreateSelectedPlayerEdge(playerDraw.CreateGraphics());
                    CreatePlayerGrid(playerDraw,playerContainer);
                }
            }
            else
            {
                // On other tabs the selection is replaced without touching IsSelected flags or
                // redrawing at this point.
                selectedPlayer.Clear();
                selectedPlayer.Add(player);
            }
            // A main player enables the two wiring buttons unless manual wiring is switched on.
            if (player.IsMain)
            {
                if (!btnWiringManual.Checked)
                {
                    btnWiring1.Enabled=btnWiring2.Enabled=true;
                }
            }

            if (selectedPlayer.Count==0)
                return;

            // On tab 5, a wired first selection gets two 15x15 hit boxes at the bottom-left of the
            // clicked cell, with the second one starting 3 px after the first ends. For example,
            // column 2, row 1, _gridWidth 100, GRID_HEIGHT 80 and PROGRESS_HEIGHT 10 give x=202
            // and y=130. The first box is then x 202–217, y 132–147, and the second is x 220–235.
            // Tab 5 replaced the selection above, so selectedPlayer[0] is the clicked player.
            if ((CheckIsWiring(selectedPlayer[0]) && tabControl1.SelectedTabIndex==5))
            {
                int lx1=0,lx2=0,ly1=0,ly2=0;
                int x=_gridWidth*player.Column+2;
                int y=(player.Row+1)*GRID_HEIGHT-PROGRESS_HEIGHT-20;
                System.Diagnostics.Debug.WriteLine("({0},{1})".FormatWith(e.X,e.Y)+","+x+","+y);
                lx1=x;
                lx2=x+15;
                ly1=y+2;
                ly2=y+2+15;

                System.Diagnostics.Debug.WriteLine(lx1+","+lx2+","+ly1+","+ly2);



                if (e.X>=lx1&&e.X<=lx1+15 && e.Y>=ly1 && e.Y<=ly1+15)
                {
                    // Status controls are reset only when no player addresses are currently being
                    // operated on.
                    if (_currentOperatePlayerAddr.Count==0)
                    {
                        ResetStatusControl();
                    }


                    OpenFileDialog openDlg=new OpenFileDialog();
                    openDlg.Title=MultiLanguage.GetNames(Name,"selectcorrectdata");
                    openDlg.Filter="*.sdat|*.*";

                    // Cancelling the dialog returns from the whole handler, so the later
                    // right-click and manual-wiring steps are skipped for this click.
                    if (openDlg.ShowDialog(this)==DialogResult.Cancel)
                        return;

                    
                    this.pCommand.AllPlayers=Scr.Players;


                    // The chosen path is stored on the player and its text is drawn onto the cell
                    // straight away.
                    selectedPlayer[0].CorrectionDataFile=openDlg.FileName;

                    CreateCorrectionDataText(selectedPlayer[0],playerDraw.CreateGraphics());
                }
                else if(e.X>=lx1+15+3&&e.X<=lx1+15+3+15 && e.Y>=ly1 && e.Y<=ly1+15)
                {
                    // The second box clears the stored correction file, but only if one is set.
                    if(!selectedPlayer[0].CorrectionDataFile.IsWhiteOrEmpty())
                        selectedPlayer[0].CorrectionDataFile=string.Empty;
                }
                
            }

            // Right click: enables context-menu items from the selection and pops the menu at the
            // cursor's screen position, then redraws.
            if (e.Button==System.Windows.Forms.MouseButtons.Right)
            {
                if (tabControl1.SelectedTabIndex!=1)
                {
                    // Menu items follow the selection count. With none, everything is disabled.
                    // With several, only removal is enabled. With one, the result depends on
                    // whether it is wired or main.
                    if (selectedPlayer.Count==0)
                    {
                        btnEditPlayer.Enabled=false;
                        btnPingPrimary.Enabled=btnPingSub.Enabled=false;
                        btnRemovePlayer.Enabled=false;

                        btnCommandPrimary.Enabled=btnCommandSecond.Enabled=false;
                        btnLocate.Enabled=false;
                        btnDownCorrectionData.Enabled=false;
                    }
                    else if (selectedPlayer.Count>1)
                    {
                        btnEditPlayer.Enabled=false;
                        btnLocate.Enabled=false;
                        btnDownCorrectionData.Enabled=false;

                        btnPingPrimary.Enabled=btnPingSub.Enabled=false;
                        btnRemovePlayer.Enabled=true;

                        btnCommandPrimary.Enabled=btnCommandSecond.Enabled=false;
                    }
                    else
                    {
                        if (!CheckIsWiring(selectedPlayer[0]) && !selectedPlayer[0].IsMain)
                        {
                            btnEditPlayer.Enabled=false;

                            btnPingPrimary.Enabled=btnPingSub.Enabled=false;
                            btnRemovePlayer.Enabled=false;

                            btnCommandPrimary.Enabled=btnCommandSecond.Enabled=false;
                            btnLocate.Enabled=false;
                            btnDownCorrectionData.Enabled=false;
                            btnMenuOffset.Enabled=true;
                        }
                        else
                        {
                            btnEditPlayer.Enabled=true;

                            btnPingPrimary.Enabled=btnPingSub.Enabled=true;
                            btnRemovePlayer.Enabled=true;

                            btnCommandPrimary.Enabled=btnCommandSecond.Enabled=true;
                            btnLocate.Enabled=true;
                            btnDownCorrectionData.Enabled=true;

                            btnMenuOffset.Enabled=false;

                            // The secondary ping and command follow EnableBackup, overriding the
                            // true set just above.
                            if (selectedPlayer[0].EnableBackup)
                            {
                                btnPingSub.Enabled=true;
                                btnCommandSecond.Enabled=true;
                            }
                            else
                            {
                                btnPingSub.Enabled=false;
                                btnCommandSecond.Enabled=false;
                            }
                        }

                    }
                    
                    this.btnPlayerMenu.PopupMenu(playerDraw.PointToScreen(e.Location).X,playerDraw.PointToScreen(e.Location).Y);
                }
                else if (tabControl1.SelectedTabIndex==1)
                {
                    // On tab 1 the wiring menu needs a selection. Entrance editing is allowed for
                    // one player, and re-enabled below for a main player.
                    if (selectedPlayer.Count==0)
                        return;

                    if (selectedPlayer.Count>1)
                    {
                        btnEditEntrance.Enabled=false;
                    }
                    else
                    {

                        btnEditEntrance.Enabled=true;
                    }



                    if(!selectedPlayer[0].IsMain)
                    {
                       
                        btnmenuCancelEntrance.Visible=false;
                        btnMenuWiring1.Enabled=btnMenuWiring2.Enabled=btnMenuManualWiring.Enabled=false;
                    }
                    else
                    {
                        btnmenuCancelEntrance.Visible=true;
                        btnEditEntrance.Enabled=true;

                        btnMenuWiring1.Enabled=btnMenuWiring2.Enabled=btnMenuManualWiring.Enabled=true;
                        btnMenuOffset.Enabled=true;
                        btnMenuOffset.Enabled=true;
                    }
                    // Cancelling wiring is offered only for a player counted as wired by
                    // CheckIsWiring.
                    if (!CheckIsWiring(selectedPlayer[0]))
                    {
                        btnCancelWiring.Enabled=false;
                    }
                    else
                    {
                        btnCancelWiring.Enabled=true;
                    }

                    this.btnWiringMenu.PopupMenu(playerDraw.PointToScreen(e.Location).X,playerDraw.PointToScreen(e.Location).Y);
                }
                // Redraws after the popup so the edges reflect the right-click selection.
                CreateSelectedPlayerEdge(playerDraw.CreateGraphics());
                CreatePlayerGrid(playerDraw,playerContainer);
            }
            else
            {
                // Left click in manual-wiring mode: a main player becomes the current mainID, and
                // later clicks on unwired players append them to that main player's list in maps.
                if (btnWiringManual.Checked)
                {
                    if (selectedPlayer.Count==0)
                        return;
                    if (selectedPlayer[0].IsMain)
                    {
                        mainID=selectedPlayer[0].ID;
                    }

                    
                    // Already wired players are ignored. A non-main click before any main has been
                    // chosen (mainID -1) does nothing.
                    if (!CheckIsWiring(selectedPlayer[0]) )
                    {
                        if (mainID==-1 && !selectedPlayer[0].IsMain)
                        {
                            
                           
                        }
                        else if (selectedPlayer[0].IsMain)
                        {
                            mainID=selectedPlayer[0].ID;
                        }
                        else
                        {
                            // A player outside the main player's group is refused: the grid is
                            // redrawn and the handler returns without changing maps.
                            if (!CheckIsInGroup(mainID,selectedPlayer[0]))
                            {
                                CreateSelectedPlayerEdge(playerDraw.CreateGraphics());
                                CreatePlayerGrid(playerDraw,playerContainer);
                                return;
                            }

                            // Appends to the existing list, inserting mainID first if it is
                            // missing. SubIDList and SubUnitCount are refreshed from the list, for
                            // example [5,6] plus a click on 7 gives [5,6,7] and a count of 3.
                            if (maps.ContainsKey(mainID))
                            {
                                IList<int> ids=maps[mainID];
                                if (!ids.Contains(mainID))
                                {
                                    ids.Add(mainID);
                                }
                                ids.Add(selectedPlayer[0].ID);
                                maps[mainID]=ids;
                                selectedPlayer[0].IsUsed=true;

                                CommonUtil.GetPlayerByID(Scr.Players,mainID).SubIDList=ids;
                                CommonUtil.GetPlayerByID(Scr.Players,mainID).SubUnitCount=ids.Count;
                            }
                            else
                            {
                                // The first wire from a main player starts a new list holding the
                                // main ID followed by the clicked ID.
                                IList<int> ids=new List<int>();
                                ids.Add(mainID);
                                ids.Add(selectedPlayer[0].ID);
                                maps.Add(mainID,ids);
                                selectedPlayer[0].IsUsed=true;

                                CommonUtil.GetPlayerByID(Scr.Players,mainID).SubIDList=ids;
                                CommonUtil.GetPlayerByID(Scr.Players,mainID).SubUnitCount=ids.Count;
                            }
                            // Saves the screen to Data/Data-50.xml and then replaces Scr with what
                            // Get50ScreenData returns, so the following steps use the replaced
                            // Scr.
                            CommonUtil.SetScreen50Data(this.Scr,Path+"/Data/Data-50.xml");
                            this.Scr=CommonUtil.Get50ScreenData();
                        }
                    }

                    // Entrance links are rebuilt from maps on every manual-wiring left click, even
                    // when nothing was added.
                    SetPlayerParent();
                }
                // Left clicks always end with a redraw so edges and grid match the new selection
                // and wiring.
                CreateSelectedPlayerEdge(playerDraw.CreateGraphics());
                CreatePlayerGrid(playerDraw,playerContainer);
            }
        }

    }
}
