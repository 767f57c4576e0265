/*
 * Runs the main window of a video converter: it imports media files into a playlist view, probes
 * each one through native calls for stream info and a thumbnail, plays the selected item or a run
 * of items in an embedded panel, and passes the visible items on to preview, trim, edit, customize
 * and convert dialogs. Shared state lives in static ParamLists members (play status, current mode,
 * and option dictionaries keyed by file path or by mode name), which these handlers read and
 * update. Mode changes between single, merge and slide go through ChengedVideoState, and many
 * handlers call Stop_IB_Click first so the native player, progress timer and time label are reset
 * before the list or options change. Imports run on a worker thread behind a modal progress
 * dialog, and that thread uses Invoke to add items and close the dialog on the UI thread. Progress
 * tracking starts when the form receives WM_USER + 322 in WndProc, not when playback is requested.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using Aga.Controls.Tree;
using CustControls;
using Dradalor.Controls;
using ProFile.Controls;
using ProjectInfoManager;
using PublicUntility;
using static PublicUntility.ffPlayer;
using PublicUntility.Tree;
using LORMETO.Controls;
using LORMETO.MessagePro;

namespace Dradalor.Client.VideoToFlash
{ 
    public partial class MainForm : FormBase
    {
        /// <summary>
        /// Base value for application-defined window messages (0x400 = 1024); WndProc reacts to
        /// WM_USER + 322, which is message 1346.
        /// </summary>
        public const int WM_USER = 0x400;
        public MainForm()
        {
            // InitializeComponent has to come first, since the skin loader and SetControlParent
            // work on the controls it creates.
            InitializeComponent();
            LORMETO.FaceManager.FaceOption.LoadFaceForControl(this);
            SetControlParent();
            // The window icon is built from the handle that ParamLists.ExtractIcon returns for
            // this executable's path with index 0.
            this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
        }

        #region 变量
        /// <summary>
        /// Lets SetControlState mark Single_IB as selected only the first time media is present;
        /// later imports keep whatever mode button the user picked.
        /// </summary>
        private bool isFirstClick = true;
        /// <summary>
        /// Tree model that MegerTreeNode regroups under a single root.
        /// </summary>
        private TreeModel model;
        /// <summary>
        /// Set per file in AddMediaItem to whether that path is already in ParamLists.listTitle; a
        /// true value sends the file to listFind instead of probing it.
        /// </summary>
        private bool CheckSame = false;
        /// <summary>
        /// Filled by AddMediaItem on the worker thread and read on the UI thread once the progress
        /// dialog closes; an empty string means the batch had nothing to report.
        /// </summary>
        private string ErrorMessage = "";
        /// <summary>
        /// listFind, listAdd and listShort hold bare file names, not paths, of files that were
        /// duplicates, failed the native probe, or failed CheckMediaInfo; they are cleared at the
        /// start of each import, and their summed count tells AddMediaItem whether any file was
        /// added.
        /// </summary>
        private System.Collections.Generic.List<string> listFind = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> listAdd = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<string> listShort = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Progress dialog shown modally during an import; the worker thread closes it through
        /// Invoke.
        /// </summary>
        private FrmProcess _frm;
        /// <summary>
        /// A single Customize dialog is reused, so its fields (curListItem, currVideoPath, default
        /// size) are overwritten before every show.
        /// </summary>
        private Customize cust = new Customize();
        /// <summary>
        /// Mouse-down offset within the title label, used to drag the window, which has no border.
        /// </summary>
        private int startX;
        private int StartY;
        /// <summary>
        /// Trim dialog created on first use and reused afterwards.
        /// </summary>
        private Clip _trimForm = null;

        /// <summary>
        /// Parameterless delegate whose BeginInvoke runs FillDataTable and UpdateProduct on a
        /// thread-pool thread, so update checks do not block the window.
        /// </summary>
        private delegate void ReadDelegate();

        /// <summary>
        /// Edit dialog created on first use and reused afterwards.
        /// </summary>
        private Edit _editform = null;

        private IntPtr FormHand = IntPtr.Zero;
        /// <summary>
        /// While false, closing the window asks for confirmation in MainForm_FormClosing;
        /// Close_IB_Click sets it to false before its own prompt.
        /// </summary>
        private bool isClickBox = false;

        #endregion

        #region 事件
        /// <summary>
        /// Wires playlist events, shows the saved output folder, disables preview and customize for
        /// an empty list, and sets the title and registration controls. It then probes a template
        /// FLV shipped under the startup folder; on success the info becomes
        /// ParamLists.defalutFlvMediaInfo, and the update check starts in the background, while a
        /// missing template only shows a reinstall message and skips the update check.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            FormHand = Handle;
            this.playListView.SelectedItemChanged += new System.EventHandler(this.playListView_SelectedItemChanged);
            // MediaInfoChanged restarts playback when the playing item changes, and adding or
            // removing child controls in the list re-evaluates the empty-list state in
            // playListView_ControlChanged.
            this.playListView.MediaInfoChanged += new EventHandler(playListView_MediaInfoChanged);            
            this.playListView.ControlAdded += new ControlEventHandler(playListView_ControlChanged);
            this.playListView.ControlRemoved += new ControlEventHandler(playListView_ControlChanged);
            txtOutputFilePath.Text = ParamLists.ConvertPath;
            // The list stays hidden until items exist; Warn_Panel stands in for it, and
            // SetControlState swaps them after a successful import.
            playListView.Visible = false;
            if (playListView.ItemsList.Count <= 0)
            {
                Preview_IB.Enabled = false;
                Customize_IB.Enabled = false;
            }
            UpdateTitleMiddle();

            string DefaultFlvPath = Application.StartupPath + "\\templates\\dradalorVtoF.flv";
            if (File.Exists(DefaultFlvPath))
            {
                // Thumbnail name built from the current time down to ten-thousandths of a second,
                // giving each probe its own .bmp under ParamLists.ThumbnailPath.
                string ThumbnailPath = ParamLists.ThumbnailPath + "\\" + DateTime.Now.ToString("yyyyMMddhhmmssffff") + ".bmp";
                IntPtr pInfo = IntPtr.Zero;
                // TrimString receives the UTF-16 byte count, two bytes per character, so a
                // 40-character path passes 80.
                string NewFileName = ParamLists.TrimString(DefaultFlvPath, Encoding.Unicode.GetByteCount(DefaultFlvPath));
                // Both strings are copied to unmanaged memory as UTF-16 so the native probe can
                // read them through plain pointers.
                IntPtr pFileName = Marshal.StringToHGlobalUni(NewFileName);
                IntPtr pTumbName = Marshal.StringToHGlobalUni(ThumbnailPath);
                // A return of 0 means success, and only then is pInfo read as a MediaInfo
                // structure.
                int result = NativeMethods.VideoToFlash_GetMediaInfo(pFileName, pTumbName, out pInfo, 0);
                if (result == 0)
                {
                    ParamLists.defalutFlvMediaInfo = (MediaInfo)Marshal.PtrToStructure(pInfo, typeof(MediaInfo));
                }

                // The update check runs off the UI thread so loading finishes without waiting on
                // it.
                MainForm.ReadDelegate d = new ReadDelegate(FillDataTable);
                d.BeginInvoke(null, null);

            }
            else
            {
                MsgBox.Show("Error", "Missing files, Please reinstall the program!", ShowMessage.MsgBtn.OK, ShowMessage.MsgPicBox.Error);
            }

        }

        /// <summary>
        /// Lets the user pick several files, then adds them on a worker thread while a modal
        /// progress dialog blocks this handler. ShowDialog returns only after the worker closes the
        /// dialog, so ErrorMessage and the list are complete when the lines after it run.
        /// </summary>
        private void AddVideo_IB_Click(object sender, EventArgs e)
        {
            Thread convertTimer;
            // Clearing the three lists limits the error report and the added-file count to this
            // batch.
            listFind.Clear();
            listAdd.Clear();
            listShort.Clear();
            OpenFileDialog ofDialog = new OpenFileDialog();
            ofDialog.ValidateNames = true;
            ofDialog.AddExtension = true;
            ofDialog.Multiselect = true;
            ofDialog.CheckFileExists = true;
            ofDialog.RestoreDirectory = true;
            ofDialog.Filter = "All Supported Video Formats(*.3g2;*.3gp;*.asf;*.avi;*.DV;*.flv;*.M2TS;*.M4V;*.mkv;*.MOD;*.mov;*.mp4;*.mpeg;*.mpg;*.MTS;*.RA;*.rm;*.rmvb;*.td;*.TOD;*.trp;*.ts;*.vob;*.wmv;*asf)|*.3g2;*.3gp;*.asf;*.avi;*.DV;*.flv;*.M2TS;*.M4V;*.mkv;*.MOD;*.mov;*.mp4;*.mpeg;*.mpg;*.MTS;*.RA;*.rm;*.rmvb;*.td;*.TOD;*.trp;*.ts;*.vob;*.wmv;*asf |Mobile iPhone 3GP files(*.3gp;*.3g2)|*.3gp;*.3g2|Quick Time Files(*.mov)|*.mov|DVD VOB Files(*.vob)|*.vob|MPG/MPEG2(*.mpg)|*.mpg|Windows Media Video(*.asf;*.wmv)|*.asf;*.wmv|Flash Video Files(*.flv)|*.flv|Windows AVI Video Files(*.avi)|*.avi|Real Media Files(*.rm;*'+'.rmvb)|*.rm;*.rmvb|MPEG4 Files(*.mp4)|*.mp4|MKV files(*.mkv)|*.mkv|DV(*.DV)|*.DV";
            if (ofDialog.ShowDialog() == DialogResult.OK)
            {
                // The list is revealed here only if it already had items; for a first import
                // SetControlState shows it once the worker adds something.
                if (playListView.ItemsList.Count > 0)
                {
                    this.playListView.Visible = true;
                    Warn_Panel.Visible = false;
                }

                // In merge or slide mode, the group item whose Tag names the current mode is made
                // visible so it is shown alongside the new files.
                if (ParamLists.video_State != Video_State.NOT_MODEL)
                {
                    foreach (PlayListItem item in playListView.ItemsList)
                    {
                        if (item.Tag.ToString() == ParamLists.video_State.ToString())
                        {
                            item.Visible = true;
                            break;
                        }
                    }
                    
                }

                convertTimer = new Thread(delegate()
                    {
                        AddMediaItem(ofDialog.FileNames);
                    });
                convertTimer.Start();
                _frm = new FrmProcess();
                _frm.ShowDialog();
                if (ErrorMessage != "")
                    MsgBox.Show("Error", ErrorMessage, ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                // Re-shows the current selection in the view after the list changed.
                playListView.ShowSelectedItem(playListView.SelectedItem);
            }
        }

        private void Volumn_Track_DragValueChanged(object sender, Dradalor.Controls.PlayProgressBar.ProgressDragValueChangedEventArgs e)
        {
            // Value is a long between 0 and the designer's MaxValue of 100 (starting at 80),
            // converted to int through its string form before going to the native volume call.
            NativeMethods.Video_SetVolume(int.Parse(Volumn_Track.Value.ToString())); 
        }


        /// <summary>
        /// Stores the new mode in ParamLists before comparing, then tells the view how to
        /// rearrange. The command type depends on the old mode: leaving NOT_MODEL gives
        /// notModelType; going from MIX_MODEL to SLIDE_MODEL or back gives oldMergeType; going from
        /// either group mode to NOT_MODEL gives oldFreeType, so SLIDE_MODEL to NOT_MODEL yields
        /// oldFreeType. An unknown old mode returns before the view is touched. Playback is stopped
        /// afterwards because the shown items no longer match what is playing.
        /// </summary>
        private void ChengedVideoState(Video_State newState, Video_State oldState)
        {
            ParamLists.video_State = newState;
            if (newState == oldState)
                return;
            commandType type = commandType.notModelType;

            switch (oldState)
            {
                case Video_State.NOT_MODEL:
                    type = commandType.notModelType;
                    break;
                case Video_State.MIX_MODEL:
                    type = newState == Video_State.SLIDE_MODEL ? commandType.oldMergeType : commandType.oldFreeType;
                    break;
                case Video_State.SLIDE_MODEL:
                    type = newState == Video_State.MIX_MODEL ? commandType.oldMergeType : commandType.oldFreeType;
                    break;
                default:
                    return;
            }
            playListView.SetShowModel(type, newState);
            if (ParamLists.playStatus != Player_Status.PLAYSTATUS_STOP)
                Stop_IB_Click(null, null);
        }

        private void Merge_IB_Click(object sender, EventArgs e)
        {
            // Clicking the mode that is already active does nothing, so the view is not rebuilt
            // for no change.
            if (ParamLists.video_State == Video_State.MIX_MODEL)
                return;
            Preview_IB.Enabled = true;
            ChengedVideoState(Video_State.MIX_MODEL, ParamLists.video_State);
            SetButtonSelect(Merge_IB);
            playListView.Refresh();
        }

        private void Slide_IB_Click(object sender, EventArgs e)
        {
            // Same guard as Merge_IB_Click, for the slide mode.
            if (ParamLists.video_State == Video_State.SLIDE_MODEL)
                return;
            Preview_IB.Enabled = true;
            ChengedVideoState(Video_State.SLIDE_MODEL, ParamLists.video_State);
            SetButtonSelect(Slide_IB);
            playListView.Refresh();

        }

        private void Single_IB_Click(object sender, EventArgs e)
        {
            // Same guard, for the single-file mode.
            if (ParamLists.video_State == Video_State.NOT_MODEL)
                return;
            Preview_IB.Enabled = true;
            ChengedVideoState(Video_State.NOT_MODEL, ParamLists.video_State);
            SetButtonSelect(Single_IB);
            playListView.Refresh();
        }

        private void Close_IB_Click(object sender, EventArgs e)
        {
            // Reset so a later close through the window also asks for confirmation.
            isClickBox = false;
            if (MsgBox.Show("Information", "\r\n\r\n\r\n\r\nDo you want to quit the program?", ShowMessage.MsgBtn.YesNo, ShowMessage.MsgPicBox.Question))
            {
                // Environment.Exit ends the process directly, so the form's closing handler and
                // its second prompt do not run.
                Environment.Exit(0);
            }
        }

        private void Source_TreeView_NodeMouseClick(object sender, Aga.Controls.Tree.TreeNodeAdvMouseEventArgs e)
        {
            // Playback stops only when a node whose Tag differs from ParamLists.PlayFilePath is
            // clicked while something plays; Play is enabled either way.
            Aga.Controls.Tree.TreeNodeAdv node = e.Node;
            if (node != null && ParamLists.PlayFilePath != node.Tag.ToString() && ParamLists.playStatus != Player_Status.PLAYSTATUS_STOP)
            {
                Stop_IB_Click(null, null);
            }
            if (!Play_IB.Enabled)
                Play_IB.Enabled = true;
        }

        private void ProgressBar_Scoll_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms (the designer interval) while playing, copying the native
            // position into the bar.
            MainForm_Progressbar.Value = ParamLists.GetCurrentTime();
            // At or past the end the native player is sought back to 0, so playback loops instead
            // of stopping.
            if (MainForm_Progressbar.Value >= MainForm_Progressbar.MaxValue)
            {
                NativeMethods.SetCurrentTime(0);
            }
            lbl_time.Text = ParamLists.FormatTime(MainForm_Progressbar.Value) + "/" + ParamLists.FormatTime(MainForm_Progressbar.MaxValue);
        }

        private void MainForm_Progressbar_DragValueChanged(object sender, Dradalor.Controls.PlayProgressBar.ProgressDragValueChangedEventArgs e)
        {
            // The bar is disabled during the seek so further drags are not taken while
            // ParamLists.SetPlayTime runs; errors from the seek are dropped, and the finally block
            // re-enables the bar in every case.
            MainForm_Progressbar.Enabled = false;
            try
            {
                ParamLists.SetPlayTime(e.NewValue);
            }
            catch { }
            finally { MainForm_Progressbar.Enabled = true; }
        }

        private void ChooseFilePath_IB_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.ShowNewFolderButton = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The label receives the TrimString result, while ParamLists.ConvertPath keeps the
                // full selected path.
                this.txtOutputFilePath.Text = ParamLists.TrimString(dlg.SelectedPath, Encoding.Unicode.GetByteCount(dlg.SelectedPath));
                ParamLists.ConvertPath = dlg.SelectedPath;
            }
        }

        private void Open_IB_Click(object sender, EventArgs e)
        {
            // An empty ConvertPath means no output folder is set, and nothing opens.
            if (ParamLists.ConvertPath != "")
            {
                // The folder is created if missing, so the explorer call does not target a path
                // that is not there.
                if (!Directory.Exists(ParamLists.ConvertPath))
                    Directory.CreateDirectory(ParamLists.ConvertPath);
                // Trailing backslashes are trimmed and the path is quoted so spaces survive; D:\My
                // Out\ is passed as "D:\My Out".
                Process.Start("explorer.exe", "\"" + ParamLists.ConvertPath.TrimEnd('\\') + "\"");
            }
        }

        /// <summary>
        /// Opens the preview dialog for the selected item. The option key is the item's file path
        /// in single mode and the mode name otherwise; GetSWFModelByFilePath makes sure options
        /// exist for that key, and the stored unmanaged player, generate and media option blocks
        /// are read into structures for the dialog. Playback is stopped first so the preview does
        /// not compete with the main player.
        /// </summary>
        private void Previews_IB_Click(object sender, EventArgs e)
        {
            PlayListItem selectedItem = null;

            if (playListView.SelectedItem == null)
            {
                MsgBox.Show("Error", "\n\r\n\r\n\r\n\rPlease check item.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                return;
            }
            selectedItem = playListView.SelectedItem;

            Previews frm = new Previews();

            // The selected item can be missing from ItemsList after a mode change, in which case
            // the user is asked to set the mode again.
            if (playListView.ItemsList.IndexOf(selectedItem) < 0)
            {
                MsgBox.Show("Error", "\n\r\n\r\n\r\n\rPreviews error,Please set modle again.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                return;
            }
            Stop_IB_Click(null, null);

            string keyMark = "";
            if (ParamLists.video_State == Video_State.NOT_MODEL)
            {
                keyMark = selectedItem.ItemConfigInfo.MediaItemInfo.FileName;
                GetSWFModelByFilePath(keyMark);
            }
            else
            {
                keyMark = ParamLists.video_State.ToString();
                GetSWFModelByFilePath(ParamLists.video_State.ToString());
            }
            // If no option entry exists for the key, the dialog is not shown at all.
            if (ParamLists.dicVideoGroupOption.ContainsKey(keyMark))
            {
                FPMUIPlayerOption playerOption = (FPMUIPlayerOption)Marshal.PtrToStructure(ParamLists.dicVideoGroupOption[keyMark].PlayerOption, typeof(FPMUIPlayerOption));
                frm.playerOption = playerOption;
                FPMUIGenerateOption generateOption =
                         (FPMUIGenerateOption)Marshal.PtrToStructure(ParamLists.dicVideoGroupOption[keyMark].GenerateOption,
                                                                     typeof(FPMUIGenerateOption));
                frm.generateOption = generateOption;
                // Only MediaOptions[0] is read, so for a group the dialog gets the first media's
                // options.
                FPMUIMediaOption mediaOption =
                    (FPMUIMediaOption)
                    Marshal.PtrToStructure(ParamLists.dicVideoGroupOption[keyMark].MediaOptions[0],
                                           typeof(FPMUIMediaOption));
                frm.mediaOption = mediaOption;
                frm.groupOptionIntptr = ParamLists.dicVideoGroupOptionIntPtr[keyMark];
                ConvertOption convertFLVOption = ParamLists.dicVideoConverFLVOption[keyMark];
                frm.convertOption = convertFLVOption;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Collects the items to convert and opens the convert dialog. The four ParamLists convert
        /// collections are created if null and emptied, then refilled through GetSWFModelByFilePath
        /// for every key being converted. With IsRegist equal to 1 the register dialog comes first.
        /// Any exception ends up in a message box with its full text.
        /// </summary>
        private void Convert_IB_Click(object sender, EventArgs e)
        {

            try
            {
                // An empty list stops here with a prompt, before anything is reset.
                if (playListView.ItemsList.Count <= 0)
                {
                    MsgBox.Show("Information", "\r\n\r\n\r\n\r\nPlease add file !", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                    return;
                }
                List<string> listError = new List<string>();
                Stop_IB_Click(null, null);
                if (ParamLists.listConvertOption == null)
                {
                    ParamLists.listConvertOption = new Dictionary<string, ConvertOption>();
                }
                ParamLists.listConvertOption.Clear();
                if (ParamLists.listConvertGroupOption == null)
                {
                    ParamLists.listConvertGroupOption = new Dictionary<string, FPMUIGroupOption>();
                }
                ParamLists.listConvertGroupOption.Clear();
                if (ParamLists.listConvertGroupOptionIntptr == null)
                {
                    ParamLists.listConvertGroupOptionIntptr = new Dictionary<string, IntPtr>();
                }
                ParamLists.listConvertGroupOptionIntptr.Clear();
                if (ParamLists.listConvertItem == null)
                {
                    ParamLists.listConvertItem = new List<PlayListItem>();
                }
                ParamLists.listConvertItem.Clear();
                // A copy is filtered so removing entries does not alter the view's own list.
                List<PlayListItem> curItemList = new List<PlayListItem>();
                foreach (PlayListItem item in playListView.ItemsList)
                {
                    curItemList.Add(item);
                }
                // Walks the copy with a manual index because some branches remove the current
                // entry instead of advancing. In single mode every visible item is added to
                // listConvertItem and kept. In merge or slide mode the visible group item of that
                // mode is moved to listConvertItem and dropped from the copy, visible single items
                // stay, and hidden items are dropped. In MIX_MODEL with [A single visible, B
                // single hidden, G MIX group visible]: A stays, B is removed, G goes to
                // listConvertItem, leaving the copy as [A].
                int i = 0;
                while (i<curItemList.Count)
                {
                    if (curItemList[i].Visible)
                    {
                        if (ParamLists.video_State == Video_State.NOT_MODEL)
                        {
                            GetSWFModelByFilePath(curItemList[i].ItemConfigInfo.MediaItemInfo.FileName);
                            ParamLists.listConvertItem.Add(curItemList[i]);
                            i++;
                        }
                        else if (curItemList[i].Tag.ToString() == ParamLists.video_State.ToString())
                        {
                            GetSWFModelByFilePath(ParamLists.video_State.ToString());
                            ParamLists.listConvertItem.Add(curItemList[i]);
                            curItemList.Remove(curItemList[i]);
                        }
                        else if (curItemList[i].Tag.ToString() == ParamLists.video_State.ToString() || curItemList[i].Tag.ToString() == Video_State.NOT_MODEL.ToString())
                        {
                            i++;
                        }
                    }
                    else
                    {
                        curItemList.Remove(curItemList[i]);
                    }
                }
                if (listError.Count > 0)
                {
                    string str = GetMessageByError(listError, "", 25);
                    if (!MsgBox.Show("Warning", "\r\n\r\n\r\nYou can only preview the file: \r" + str + "\rwith maximum duration of no \rgreater than 16000 frames.", ShowMessage.MsgBtn.Continue, ShowMessage.MsgPicBox.Warning))
                        return;
                }
                // IsRegist of 1, the value for which the title carries the Unregistered suffix,
                // shows the register dialog; closing it still continues to conversion.
                if (ParamLists.IsRegist == 1)
                {
                    Regist frmRegist = new Regist();
                    frmRegist.isLoad = true;
                    frmRegist.objMainForm = this;
                    frmRegist.ShowDialog();
                }
                Converts convertFrm = new Converts();
                // The convert dialog gets the filtered copy, which in group modes holds only the
                // single items.
                convertFrm.listVideoItem = curItemList;
                convertFrm.ShowDialog();
            }
            catch (Exception ss)
            {
                MessageBox.Show(ss.ToString());
            }
        }

        private void Customize_IB_Click(object sender, EventArgs e)
        {
            if (playListView.SelectedItem != null)
            {
                // Customize needs a selection; with none, the click does nothing.
                CustomizeItem();
            }
        }

        private void Min_IB_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }


        /// <summary>
        /// Stores the press point relative to the label; dragging the title is how the borderless
        /// window is moved.
        /// </summary>
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                startX = e.X;
                StartY = e.Y;
            }
        }
        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The label moves with the form, so the offset from the press point is the
                // distance to move; pressing at (10,5) and moving to (25,8) shifts the window 15
                // right and 3 down.
                Left = Left + e.X - startX;
                Top = Top + e.Y - StartY;
            }
        }
        /// <summary>
        /// From stop, a selected single item plays on its own, while a selected group item plays
        /// the whole list through the list overload. From pause, native playback resumes and the
        /// progress timer restarts directly here. With nothing selected and stopped, nothing
        /// happens.
        /// </summary>
        private void Play_IB_Click(object sender, EventArgs e)
        {
            if (ParamLists.playStatus == Player_Status.PLAYSTATUS_STOP)
            {
                if (playListView.SelectedItem != null)
                {
                    if (playListView.SelectedItem.Tag.ToString() == Video_State.NOT_MODEL.ToString())
                    {
                        this.PlayerVideo(playListView.SelectedItem);
                    }
                    else
                    {
                        this.PlayerVideo(playListView.ItemsList);
                    }
                } 
            }
            else if (ParamLists.playStatus == Player_Status.PLAYSTATUS_PAUSE)
            {
                NativeMethods.ResumeVideo();
                this.ProgressBar_Scoll.Start();
                Pause_IB.Visible = true;
                Pause_IB.Enabled = true;
                Play_IB.Visible = false;
                ParamLists.playStatus = Player_Status.PLAYSTATUS_PLAY;
            }
        }

        private void PlayerVideo(PlayListItem CurrItem)
        {

            // ParamLists.GetMediaItemInfoByListItem turns the item into the list of media entries
            // the player takes.
            List<MediaItem> listItem = ParamLists.GetMediaItemInfoByListItem(CurrItem);

            // PlayVideo returns 0 on success and renders into Player_Panel; the progress timer is
            // not started here but in WndProc, when WM_USER + 322 arrives.
            if (ParamLists.PlayVideo(Handle, listItem, Player_Panel, null) == 0)
            {
                ParamLists.playStatus = Player_Status.PLAYSTATUS_PLAY;
                MainForm_Progressbar.Enabled = true;
                Player_Panel.Visible = true;
                Photo_IB.Enabled = true;
            }
        }
        private void PlayerVideo(List<PlayListItem> itemList)
        {
            // Concatenates the media of every visible single-mode item in list order; group items
            // add nothing themselves.
            List<MediaItem> listItem =new List<MediaItem>();
            foreach (PlayListItem item in itemList)
            {
                if (item.Tag.ToString() == Video_State.NOT_MODEL.ToString() && item.Visible)
                {
                    List<MediaItem> curItem = ParamLists.GetMediaItemInfoByListItem(item);
                    foreach (MediaItem media in curItem)
                    {
                        listItem.Add(media);
                    }
                }
            }     

            if (ParamLists.PlayVideo(Handle, listItem, Player_Panel, null) == 0)
            {
                ParamLists.playStatus = Player_Status.PLAYSTATUS_PLAY;
                MainForm_Progressbar.Enabled = true;
                Player_Panel.Visible = true;
                Photo_IB.Enabled = true;
                Player_Panel.Visible = true;
            }
        }

        private void Pause_IB_Click(object sender, EventArgs e)
        {
            // Pause applies only while playing; the timer stops so the bar holds its position, and
            // Play replaces Pause.
            if (ParamLists.playStatus == Player_Status.PLAYSTATUS_PLAY)
            {
                NativeMethods.VideoPause();
                this.ProgressBar_Scoll.Stop();
                Play_IB.Visible = true;
                Play_IB.Enabled = true;
                Pause_IB.Visible = false;
                ParamLists.playStatus = Player_Status.PLAYSTATUS_PAUSE;
            }
        }

        private void Stop_IB_Click(object sender, EventArgs e)
        {

            // Aborts native playback even when already stopped, so callers use this as an
            // unconditional reset before changing the list or options.
            NativeMethods.AbortVideo();
            this.ProgressBar_Scoll.Stop();
            Play_IB.Visible = true;
            Play_IB.Enabled = true;
            Pause_IB.Visible = false;
            MainForm_Progressbar.Value = 0;
            // MaxValue 0 with Value 0 leaves an empty bar until WndProc sets the duration on the
            // next start.
            MainForm_Progressbar.MaxValue = 0;
            MainForm_Progressbar.Enabled = false;
            lbl_time.Text = "00:00:00/00:00:00";
            Photo_IB.Enabled = false;
            lblFileName.Text = "";
            Player_Panel.Visible = false;
            ParamLists.playStatus = Player_Status.PLAYSTATUS_STOP;
        }

        private void Photo_IB_Click(object sender, EventArgs e)
        {
            // Snapshots need an open video, so they are taken only while playing or paused, and
            // are saved under ParamLists.PhotoSavePath.
            if (ParamLists.playStatus != Player_Status.PLAYSTATUS_STOP)
            {
                ParamLists.ClipPicture(ParamLists.PhotoSavePath);
            }

        }

        private void Choose_IB_Click(object sender, EventArgs e)
        {
            // Unlike Open_IB_Click, the snapshot folder is not created; a missing folder means
            // nothing opens.
            if (Directory.Exists(ParamLists.PhotoSavePath))
                Process.Start("explorer.exe", "\"" + ParamLists.PhotoSavePath + "\"");
        }

        private void Register_Button_Click(object sender, EventArgs e)
        {
            // After the modal dialog returns, IsRegist of 0, the value for which the title drops
            // the Unregistered suffix, hides the register button and menu item.
            Regist f = new Regist();
            f.objMainForm = this;
            f.ShowInTaskbar = false;
            f.ShowDialog(this);
            Regist_IB.Visible = ParamLists.IsRegist == 0 ? false : true;
            Regist_IB.Visible = ParamLists.IsRegist == 0 ? false : true;
            Register_MenuItem.Visible = ParamLists.IsRegist == 0 ? false : true;
        }

        private void Purchase_Button_Click(object sender, EventArgs e)
        {
            // Opens the purchase URL from BuyInfo.getBuyNowUrl in Iexplore.exe.
            Process.Start("Iexplore.exe", BuyInfo.getBuyNowUrl(true));
        }

        /// <summary>
        /// Moves to the next visible item and plays it. Index math uses the visible list only; a
        /// selected item that is not in it gives IndexOf -1, so nextIndex becomes 0 and the first
        /// visible item plays. itemList[nextIndex] needs nextIndex below the visible count, and the
        /// Next button's enabled state is what keeps clicks away at the end.
        /// </summary>
        private void Next_IB_Click(object sender, EventArgs e)
        {
            List<PlayListItem> itemList = curItem(playListView.ItemsList);
            if (itemList.Count > 0)
            {
                int nextIndex = itemList.IndexOf(playListView.SelectedItem) + 1;
                if (nextIndex < 0)
                    return;
                playListView.SelectedItem = itemList[nextIndex];
                PlayerVideo(itemList[nextIndex]);
                UpdatePlayFileName(Path.GetFileName(playListView.SelectedItem.ItemConfigInfo.MediaItemInfo.FileName));
                // Next is disabled once nextIndex + 1 reaches playListView.ItemsCount; with 3
                // items and nextIndex 2, 3 >= 3 disables it. Up is enabled after any forward move.
                if (nextIndex + 1 >= playListView.ItemsCount)
                    Next_IB.Enabled = false;
                else
                    Next_IB.Enabled = true;
                Up_IB.Enabled = true;
            }
        }

        /// <summary>
        /// Mirror of Next_IB_Click over visible items: a first or unlisted selection gives
        /// nextIndex -1 and returns without change. Reaching index 0 disables Up, and Next is
        /// enabled after any backward move.
        /// </summary>
        private void Up_IB_Click(object sender, EventArgs e)
        {
            List<PlayListItem> itemList = curItem(playListView.ItemsList);
            if (itemList.Count > 0)
            {
                int nextIndex = itemList.IndexOf(playListView.SelectedItem) - 1;
                if (nextIndex < 0)
                    return;
                playListView.SelectedItem = itemList[nextIndex];
                PlayerVideo(itemList[nextIndex]);
                UpdatePlayFileName(Path.GetFileName(playListView.SelectedItem.ItemConfigInfo.MediaItemInfo.FileName));
                if (nextIndex == 0)
                    Up_IB.Enabled = false;
                else
                    Up_IB.Enabled = true;
                Next_IB.Enabled = true;
            }
        }

        /// <summary>
        /// Shortens a name until it fits three quarters of the player panel width, then shows it in
        /// lblFileName at that width.
        /// </summary>
        private void UpdatePlayFileName(string fileName)
        {
            string strSub = fileName;
            Graphics g = lblFileName.CreateGraphics();
            SizeF stringSizeF = g.MeasureString(strSub, lblFileName.Font);
            int index = 1;
            // Width minus a quarter, with >> 2 as integer division by 4; the designer's 117-pixel
            // panel gives 117 - 29 = 88 pixels.
            int playerPanelLength = Player_Panel.Width - (Player_Panel.Width >> 2);
            while (stringSizeF.Width >= playerPanelLength)
            {
                // Each pass cuts two more characters from the original name and adds "...", so a
                // 30-character name is tried as 28 + "...", then 26 + "...", until it measures
                // narrower than the limit.
                strSub = fileName.Substring(0, fileName.Length - (index << 1)) + "...";
                stringSizeF = g.MeasureString(strSub, lblFileName.Font);
                index++;
            }
            lblFileName.Text = strSub;
            lblFileName.Width = playerPanelLength;
        }

        /// <summary>
        /// Returns the visible items in list order; Next and Up index into this list, not the full
        /// one.
        /// </summary>
        private List<PlayListItem> curItem(List<PlayListItem> totalItem)
        {
            List<PlayListItem> itemList = new List<PlayListItem>();
            foreach (PlayListItem item in totalItem)
            {
                if (item.Visible)
                {
                    itemList.Add(item);
                }
            }
            return itemList;
        }

        private void Option_MenuItem_Click(object sender, EventArgs e)
        {
            Option option = new Option();
            option.ShowDialog();
        }

        private void playListView_EditButtonClick(object sender, EventArgs e)
        {
            // Stops playback before editing; the edit dialog receives the whole list.
            Stop_IB_Click(null, null);
            Check_Resolution();

            if (_editform == null)
                _editform = new Edit();

            _editform.ShowDialog(playListView.ItemsList, false);
            playListView.ShowSelectedItem(playListView.SelectedItem);
            this.Update();
        }

        // Clip
        private void playListView_ClipButtonClick(object sender, EventArgs e)
        {
            // Applies the trim dialog's result to every top-level item. A parent stays one visible
            // item when it is merged with several kept spans, or keeps one span whose first span
            // matches its full range; otherwise it is hidden and shown through child items, one
            // per kept span. Children are created, updated in place or deleted to match the spans,
            // the dialog's shown sub-item index is kept in step with deletions, and visibility is
            // then set for the current mode. Cancel restores the selection; either way the list is
            // sorted, re-shown and its total time recomputed.
            Stop_IB_Click(null, null);
            Check_Resolution();
            // Remembered so the selection can be restored after items are rebuilt.
            PublicUntility.PlayListItem curItem = playListView.SelectedItem;
            // Set by the trim dialog to the index of the sub-item it last showed; -1 means none.
            int trim_showID = -1;
            if (this._trimForm == null)
                this._trimForm = new Clip();
            // A null result means the dialog was cancelled; otherwise there is one ClipInfo per
            // top-level item, in list order.
            List<ClipInfo> clipList = _trimForm.ShowDialog(playListView.ItemsList, ref trim_showID);
            this.Update();
            if (clipList != null)
            {
                int nGroupCount = 0;
                // nGroupCount counts child items passed so far, mapping list index i to clip index
                // i - nGroupCount; in [P0, c0a, c0b, P1], P1 at i = 3 uses clipList[1].
                for (int i = 0; i < playListView.ItemsList.Count; i++)
                {
                    if (playListView.ItemsList[i].GroupParentItem != null)
                    {
                        nGroupCount++;
                        continue;
                    }
                    playListView.ItemsList[i].IsMerge = clipList[i - nGroupCount].IsMerge;

                    List<VideoTimespan> itemTimeList = clipList[i - nGroupCount].ItemTimespans;

                    // nGroup counts the spans the user kept (IsSave).
                    int nGroup = 0;
                    foreach (VideoTimespan videoitem in itemTimeList)
                    {
                        if (videoitem.IsSave)
                        {
                            nGroup++;
                        }
                    }

                    // A merged item with more than one kept span, or an item with one kept span
                    // whose first span equals the item's start and end, stays a single item: its
                    // children are cleared and unsaved spans removed from the span list.
                    if ((playListView.ItemsList[i].IsMerge && nGroup > 1) ||
                        (nGroup == 1 && itemTimeList[0].StartTime == playListView.ItemsList[i].ItemConfigInfo.MediaItemInfo.MediaStartPos && itemTimeList[0].EndTime == playListView.ItemsList[i].ItemConfigInfo.MediaItemInfo.MediaEndPos))
                    {
                        playListView.ClearSubItemsByItem(playListView.ItemsList[i]);
                        playListView.ItemsList[i].GroupSubItems.Clear();
                        // k is stepped back after RemoveAt because the next span slides into the
                        // removed slot.
                        for (int k = 0; k < itemTimeList.Count; k++)
                        {
                            if (!itemTimeList[k].IsSave)
                            {
                                itemTimeList.RemoveAt(k);
                                k--;
                            }
                        }
                        playListView.ItemsList[i].Visible = true;
                    }
                    else
                    {
                        // Otherwise the parent is hidden and its kept spans become child items.
                        playListView.ItemsList[i].Visible = false;
                        curItem = playListView.SelectedItem;
                        int listGroupCount = playListView.ItemsList[i].GroupSubItems.Count;
                        // Spans beyond the existing child count get new child items; spans below
                        // it are handled by the loop further down.
                        for (int j = listGroupCount; j < itemTimeList.Count; j++)
                        {
                            if (itemTimeList[j].IsSave)
                            {
                                PlayListItem newItem = new PlayListItem(Video_State.NOT_MODEL);
                                MediaItem media = playListView.ItemsList[i].ItemConfigInfo.MediaItemInfo;
                                CopyAudioStreams(playListView.ItemsList[i].ItemConfigInfo.MediaItemInfo.Info, media.Info);
                                // The start adds the span's start to the source start, while the
                                // end takes the span's end as given; a source starting at 0 with a
                                // span from 5 to 20 gives start 5 and end 20.
                                media.MediaStartPos += clipList[i - nGroupCount].ItemTimespans[j].StartTime;
                                media.MediaEndPos = clipList[i - nGroupCount].ItemTimespans[j].EndTime;
                                newItem.ItemConfigInfo.MediaItemInfo = media;
                                newItem.ItemConfigInfo.WatermarkSelect = playListView.ItemsList[i].ItemConfigInfo.WatermarkSelect;
                                newItem.VideoOutName = clipList[i - nGroupCount].ItemTimespans[j].OutName;
                                newItem.GroupParentItem = playListView.ItemsList[i];
                                playListView.ItemsList[i].GroupSubItems.Add(newItem);
                                // GetNewImage grabs a frame near the new start; on failure the
                                // parent's thumbnail is reused.
                                string imgPath = GetNewImage(newItem);
                                if (imgPath == null)
                                    imgPath = playListView.ItemsList[i].ThumbnailImagePath;
                                newItem.ThumbnailImagePath = imgPath;
                                // Inserted at i + j + 1, so span j lands after the parent and the
                                // earlier children; j = 0 goes directly below the parent.
                                playListView.AddItem(newItem, i + j + 1);

                                newItem.ItemConfigInfo.ConvertOptionInfo = playListView.ItemsList[i].ItemConfigInfo.ConvertOptionInfo;
                                newItem.ItemConfigInfo.FrameRateSected = playListView.ItemsList[i].ItemConfigInfo.FrameRateSected;
                            }
                            else
                            {
                                // An unkept new span is removed, trim_showID moves down if it
                                // pointed past it, and j is stepped back to visit the span that
                                // slid into place.
                                itemTimeList.RemoveAt(j);
                                if (trim_showID > j) trim_showID--;
                                j--;
                                continue;
                            }
                        }
                        // Existing children get the new span bounds and a fresh thumbnail, or are
                        // deleted when their span is no longer kept; listGroupCount shrinks with
                        // each deletion so the bound stays in step.
                        for (int j = 0; j < listGroupCount; j++)
                        {
                            if (itemTimeList[j].IsSave)
                            {
                                MediaItem media = playListView.ItemsList[i].GroupSubItems[j].ItemConfigInfo.MediaItemInfo;
                                media.MediaStartPos = itemTimeList[j].StartTime;
                                media.MediaEndPos = itemTimeList[j].EndTime;
                                playListView.ItemsList[i].GroupSubItems[j].ItemConfigInfo.MediaItemInfo = media;
                                string imgPath = GetNewImage(playListView.ItemsList[i].GroupSubItems[j]);
                                if (imgPath == null)
                                    imgPath = playListView.ItemsList[i].GroupSubItems[j].ThumbnailImagePath;
                                playListView.ItemsList[i].GroupSubItems[j].ThumbnailImagePath = imgPath;
                            }
                            else
                            {
                                itemTimeList.RemoveAt(j);
                                playListView.DeleteItem(playListView.ItemsList[i].GroupSubItems[j]);
                                if (trim_showID > j) trim_showID--;
                                listGroupCount--;
                                j--;
                            }
                        }
                        // Restores the earlier selection, then, if the parent is selected and
                        // trim_showID is in range, selects the child the dialog last showed.
                        curItem.Selected = true;
                        if (playListView.ItemsList[i].Selected && trim_showID >= 0 && trim_showID < playListView.ItemsList[i].GroupSubItems.Count)
                            playListView.ItemsList[i].GroupSubItems[trim_showID].Selected = true;
                    }


                    // In merge or slide mode the group item for the current mode is shown, other
                    // group items hidden, and single items keep their visibility and receive the
                    // span list. In single mode anything whose Tag is not NOT_MODEL is hidden, and
                    // single items receive the span list.
                    if (ParamLists.video_State != Video_State.NOT_MODEL)
                    {
                        if (playListView.ItemsList[i].Tag.ToString() == ParamLists.video_State.ToString())
                            playListView.ItemsList[i].Visible = true;
                        else if (playListView.ItemsList[i].Tag.ToString() == Video_State.NOT_MODEL.ToString())
                        {
                            if (playListView.ItemsList[i].Visible)
                                playListView.ItemsList[i].Visible = true;
                            playListView.ItemsList[i].MediaTimespans = itemTimeList;
                        }
                        else
                            playListView.ItemsList[i].Visible = false;
                    }
                    else
                    {
                        if (playListView.ItemsList[i].Tag.ToString() != ParamLists.video_State.ToString())
                            playListView.ItemsList[i].Visible = false;
                        else
                            playListView.ItemsList[i].MediaTimespans = itemTimeList;
                    }
                }
            }
            else
            {
                if (curItem != null)
                    curItem.Selected = true;
            }
            // Re-sorts the items, re-shows the selection and recomputes the total time after the
            // rebuild.
            playListView.SortItems(null);
            playListView.ShowSelectedItem(playListView.SelectedItem);
            playListView.UpdateTotalTime();
        }

        // Customize
        private void playListView_CustomizeButtonClick(object sender, EventArgs e)
        {
            CustomizeItem();
        }

        private void playListView_PlayListViewItemClick(object sender, EventArgs e)
        {
            // The view passes the clicked item as sender.
            PlayListItem item = sender as PlayListItem;
            if (item != null)
            {
                // For a single item, Next is disabled when it is last in ItemsList and Up follows
                // the item's own GetMoveUpEnable; group items disable both.
                if (item.Tag.ToString() == Video_State.NOT_MODEL.ToString())
                {
                    int index = playListView.ItemsList.IndexOf(item) + 1;
                    if (index == playListView.ItemsList.Count)
                        Next_IB.Enabled = false;
                    else
                        Next_IB.Enabled = true;
                    Up_IB.Enabled = item.GetMoveUpEnable();
                }
                else
                {
                    Next_IB.Enabled = false;
                    Up_IB.Enabled = false;
                }
                // Preview and customize are allowed only for items that belong to the current
                // mode; the preview button then mirrors the item's stored preview flag, which is
                // written back unchanged.
                if (ParamLists.video_State.ToString() != item.Tag.ToString())
                {
                    Preview_IB.Enabled = Customize_IB.Enabled = false;
                }
                else
                {
                    if (item.GetPreviewButtonEnabeled())
                        Preview_IB.Enabled = item.SetPreviewButtonEnabeled(true);
                    else
                        Preview_IB.Enabled = item.SetPreviewButtonEnabeled(false);
                    Customize_IB.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Removes the item passed as sender and clears every ParamLists entry keyed by its file
        /// path. Dropping the path from listTitle lets the same file be imported again without
        /// being reported as a duplicate. Items with an empty file name are left alone. If no
        /// visible item remains, the window drops to its empty state; otherwise the first visible
        /// item becomes selected.
        /// </summary>
        private void playListView_DeleteButtonClick(object sender, EventArgs e)
        {
            PlayListItem item = sender as PlayListItem;
            MediaItem media = item.ItemConfigInfo.MediaItemInfo;
            if (string.IsNullOrEmpty(media.FileName))
                return;
            // Playback stops only when the item being deleted is the selected one and something is
            // playing.
            if (item == playListView.SelectedItem && ParamLists.playStatus != Player_Status.PLAYSTATUS_STOP)
            {
                Stop_IB_Click(null, null);
            }

            playListView.DeleteItem(item);
            int count = 0;
            bool shown = true;
            // shown stays true until the first visible item, which becomes the selection; count
            // tallies all visible items.
            foreach (PlayListItem list in playListView.ItemsList)
            {
                if (list.Visible)
                {
                    if (shown)
                        playListView.SelectedItem = list;
                    shown = false;
                    count++;
                }
            }
            if (count == 0)
            {
                Warn_Panel.Visible = true;
                playListView.Visible = false;
                Up_IB.Enabled = false;
                Next_IB.Enabled = false;
                Preview_IB.Enabled = false;
                Convert_IB.Enabled = false;
                Customize_IB.Enabled = false;
                Slide_IB.Visible = false;
                Merge_IB.Visible = false;
                Single_IB.Visible = false;
            }

            ParamLists.listTitle.Remove(item.ItemConfigInfo.MediaItemInfo.FileName);
            if (ParamLists.listMediaItem.ContainsKey(item.ItemConfigInfo.MediaItemInfo.FileName))
                ParamLists.listMediaItem.Remove(item.ItemConfigInfo.MediaItemInfo.FileName);
            if (ParamLists.dicVideoConverFLVOption.ContainsKey(item.ItemConfigInfo.MediaItemInfo.FileName))
            {
                ParamLists.dicVideoConverFLVOption.Remove(item.ItemConfigInfo.MediaItemInfo.FileName);
            }
            if (ParamLists.dicVideoGroupOption.ContainsKey(item.ItemConfigInfo.MediaItemInfo.FileName))
            {
                ParamLists.dicVideoGroupOption.Remove(item.ItemConfigInfo.MediaItemInfo.FileName);
            }
            if (ParamLists.dicVideoGroupOptionIntPtr.ContainsKey(item.ItemConfigInfo.MediaItemInfo.FileName))
            {
                ParamLists.dicVideoGroupOptionIntPtr.Remove(item.ItemConfigInfo.MediaItemInfo.FileName);
            }
            if (ParamLists.dicVideoProportional.ContainsKey(item.ItemConfigInfo.MediaItemInfo.FileName))
            {
                ParamLists.dicVideoProportional.Remove(item.ItemConfigInfo.MediaItemInfo.FileName);
            }

        }


        private void playListView_SelectedItemChanged(object sender, EventArgs e)
        {
            // Any selection change stops playback, so the player does not keep showing an item
            // other than the selected one.
            Stop_IB_Click(null, null);
            PlayListItem item = playListView.SelectedItem;
            if (item != null)
            {
                string ret;
                // Single items show their file name; group items show their Tag, the mode name.
                if (item.Tag.ToString() == Video_State.NOT_MODEL.ToString())
                {
                    ret = Path.GetFileName(item.ItemConfigInfo.MediaItemInfo.FileName);
                }
                else
                {
                    ret = item.Tag.ToString();
                }
                UpdatePlayFileName(ret);
            }
        }

        private void playListView_MediaInfoChanged(object sender, EventArgs e)
        {
            // When the selected item's media changes during playback, playback is restarted and
            // sought back to the saved native position, so the change shows without jumping back
            // to the start.
            if (sender == playListView.SelectedItem && ParamLists.playStatus != Player_Status.PLAYSTATUS_STOP)
            {
                long position = NativeMethods.GetCurrentTime();
                Stop_IB_Click(null, null);
                Play_IB_Click(null, null);
                NativeMethods.SetCurrentTime(position);
            }
        }

        /// <summary>
        /// Runs when the list gains or loses a child control and resets the buttons to match what
        /// is left. In merge or slide mode it counts visible items that are neither group; if none
        /// remain, it hides the current mode's group item and switches to the empty state. In
        /// single mode a list of exactly one item enables the buttons for it. An empty list goes
        /// straight to the empty state.
        /// </summary>
        private void playListView_ControlChanged(object sender, ControlEventArgs e)
        {
            if (playListView.ItemsList.Count > 0)
            {
                PlayListItem mergeItem = null;
                PlayListItem slideItem = null;
                int mediItemCount = 0;
                if (ParamLists.video_State != Video_State.NOT_MODEL)
                {
                    foreach (PlayListItem item in playListView.ItemsList)
                    {
                        // As the code stands, mergeItem holds the SLIDE_MODEL item and slideItem
                        // the MIX_MODEL item, so the MIX_MODEL branch below hides the MIX group.
                        if (item.Tag.ToString() == Video_State.SLIDE_MODEL.ToString())
                        {
                            mergeItem = item;
                        }
                        else if (item.Tag.ToString() == Video_State.MIX_MODEL.ToString())
                        {
                            slideItem = item;
                        }
                        else if (item.Visible)
                        {
                            mediItemCount += 1;
                        }
                    }
                    if (mediItemCount == 0)
                    {
                        if (ParamLists.video_State == Video_State.MIX_MODEL)
                            slideItem.Visible = false;
                        else if (ParamLists.video_State == Video_State.SLIDE_MODEL)
                            mergeItem.Visible = false;
                        Warn_Panel.Visible = true;
                        playListView.Visible = false;
                        Up_IB.Enabled = false;
                        Next_IB.Enabled = false;
                        Preview_IB.Enabled = false;
                        Convert_IB.Enabled = false;
                        Customize_IB.Enabled = false;
                        Slide_IB.Visible = false;
                        Merge_IB.Visible = false;
                        Single_IB.Visible = false;
                    }
                }
                else
                {
                    if (playListView.ItemsList.Count == 1)
                    {
                        Up_IB.Enabled = false;
                        Next_IB.Enabled = false;
                        playListView.Visible = true;
                        Warn_Panel.Visible = false;
                        Preview_IB.Enabled = true;
                        Convert_IB.Enabled = true;
                        Customize_IB.Enabled = true;
                        Play_IB.Enabled = true;
                    }
                }
            }
            else
            {
                Warn_Panel.Visible = true;
                playListView.Visible = false;
                Up_IB.Enabled = false;
                Next_IB.Enabled = false;
                Preview_IB.Enabled = false;
                Convert_IB.Enabled = false;
                Customize_IB.Enabled = false;
                Slide_IB.Visible = false;
                Merge_IB.Visible = false;
                Single_IB.Visible = false;
            }
        }

        /// <summary>
        /// Enables delete, trim, edit and customize, then narrows them: with no selection all four
        /// are disabled; in merge or slide mode a selected single item loses only customize, while
        /// a selected group item loses delete, trim and edit. In single mode all four stay enabled.
        /// </summary>
        private void cms_rightClickItem_Opening(object sender, CancelEventArgs e)
        {
            this.tsmi_customize.Enabled = true;
            this.tsmi_delete.Enabled = true;
            this.tsmi_clip.Enabled = true;
            this.tsmi_edit.Enabled = true;
            if (playListView.SelectedItem != null)
            {
                if (ParamLists.video_State != Video_State.NOT_MODEL)
                {
                    if (playListView.SelectedItem.Tag.ToString() == Video_State.NOT_MODEL.ToString())
                    {
                        this.tsmi_customize.Enabled = false;
                        return;
                    }
                    this.tsmi_delete.Enabled = false;
                    this.tsmi_clip.Enabled = false;
                    this.tsmi_edit.Enabled = false;
                }
            }
            else
            {
                this.tsmi_customize.Enabled = false;
                this.tsmi_delete.Enabled = false;
                this.tsmi_clip.Enabled = false;
                this.tsmi_edit.Enabled = false;
            }
        }

        private void tsmi_delete_Click(object sender, EventArgs e)
        {
            if (playListView.SelectedItem != null)
            {
                // Reuses the list's own delete path with the selected item as sender.
                playListView_DeleteButtonClick(playListView.SelectedItem, new EventArgs());
            }
        }

        private void tsmi_clearall_Click(object sender, EventArgs e)
        {
            // index advances only past group items; each delete shifts the following item into the
            // same slot, so the same index is checked again.
            int index = 0;
            while (index < playListView.ItemsList.Count)
            {
                if (playListView.ItemsList[index].Tag.ToString() == Video_State.NOT_MODEL.ToString())
                {
                    playListView_DeleteButtonClick(playListView.ItemsList[index], new EventArgs());
                }
                else
                {
                    index++;
                }
            }
        }

        private void tsmi_customize_Click(object sender, EventArgs e)
        {
            if (playListView.SelectedItem != null)
            {
                playListView_CustomizeButtonClick(playListView.SelectedItem, new EventArgs());
            }
        }

        private void tsmi_clip_Click(object sender, EventArgs e)
        {
            if (playListView.SelectedItem != null)
            {
                playListView_ClipButtonClick(playListView.SelectedItem, new EventArgs());
            }
        }

        private void tsmi_edit_Click(object sender, EventArgs e)
        {
            if (playListView.SelectedItem != null)
            {
                playListView_EditButtonClick(playListView.SelectedItem, new EventArgs());
            }
        }

        private void tsmi_slide_Click(object sender, EventArgs e)
        {
            // Slide_IB_Click does not use its sender, so the button passed here has no effect.
            Slide_IB_Click(Single_IB, new EventArgs());
        }

        private void tsmi_merge_Click(object sender, EventArgs e)
        {
            Merge_IB_Click(Merge_IB, new EventArgs());
        }


        /// <summary>
        /// Handles WM_USER + 322 itself instead of forwarding it: it starts the one-second progress
        /// timer, swaps Pause in for Play, and sets the bar's maximum and value from the ParamLists
        /// duration and position. Every other message goes to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_USER + 322:
                    this.ProgressBar_Scoll.Start();
                    Pause_IB.Enabled = true;
                    Pause_IB.Visible = true;
                    Stop_IB.Enabled = true;
                    Play_IB.Visible = false;
                    MainForm_Progressbar.Enabled = true;
                    MainForm_Progressbar.MaxValue = ParamLists.GetDuration();
                    MainForm_Progressbar.Value = ParamLists.GetCurrentTime();
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// Check if media file has valid video or audio frames to use
        /// </summary>
        /// <param name="info">The stream info of media file</param>
        /// <returns>True or False</returns>
        public bool CheckMediaInfo(MediaInfo info)
        {
            // Media must last at least 1000000 units or it is rejected whatever streams it has.
            // With enough duration it is rejected only when m_bVideoStream is 0 and the default
            // audio index is out of range or points at a stream whose m_bAudioStream is 0.
            // Example: m_bVideoStream 0, default audio 1, two audio streams with the second
            // flagged, so it passes; a duration of 999999 fails.
            bool isValid = false;
            if (info.m_Duration >= 1000000)
            {
                if (info.m_bVideoStream == 0 &&
                    !(info.m_defaultAudioStream >= 0 && info.m_defaultAudioStream < info.m_AudioStreamInfo.Length &&
                      info.m_AudioStreamInfo[info.m_defaultAudioStream].m_bAudioStream != 0))
                {
                    isValid = false;
                }
                else
                {
                    isValid = true;
                }
            }
            return isValid;
        }
        #endregion

        #region 方法

        private void SetButtonSelect(CustControls.ImageButton button)
        {
            // Keeps exactly one of the three mode buttons highlighted.
            Single_IB.Selected = false;
            Merge_IB.Selected = false;
            Slide_IB.Selected = false;
            button.Selected = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread from MainForm_Load. If an update is needed and the
        /// downloaded installer's MD5 matches the expected one, the user may launch it, and the
        /// updater is not started. A mismatching file and its .tmp partner are deleted; in that
        /// case, and when no download exists, the updater executable is started to fetch it.
        /// </summary>
        private void FillDataTable()
        {
            if (SysUp.NeedUpdate())
            {
                if (File.Exists(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile))
                {
                    string tempFileMd5 = ParamLists.GetMD5(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                    if (tempFileMd5 == SysUp.UpdateMD5)
                    {
                        if (MsgBox.Show("Information", "\r\n\r\n\r\nYour current version is not the latest. \r\rUpdate now?", ShowMessage.MsgBtn.YesNo, ShowMessage.MsgPicBox.Question))
                        {
                            Process.Start(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                        }
                        return;
                    }
                    else//文件MD5不匹配，删除文件
                    {
                        File.Delete(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                        File.Delete(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile + ".tmp");
                    }
                        
                }

                CallUpdateExe();
            }
        }

        public void UpdateTitleMiddle()
        {
            // A nonzero IsRegist adds the " - Unregistered" suffix and keeps register and purchase
            // visible; 0 hides them.
            Title_Label.Text = ParamLists.IsRegist != 0 ? ReleaseInfo.CompanyName + " " + ReleaseInfo.ProductName + " - Unregistered" : ReleaseInfo.CompanyName + " " + ReleaseInfo.ProductName;
            Regist_IB.Visible = ParamLists.IsRegist == 0 ? false : true;
            Purchase_IB.Visible = ParamLists.IsRegist == 0 ? false : true;
            Register_MenuItem.Visible = ParamLists.IsRegist == 0 ? false : true;
            // Centres the label horizontally at y = 5; a 203-pixel label on the 1167-pixel
            // borderless window lands at x = (1167 - 203) / 2 = 482.
            Title_Label.Location = new Point((Width - Title_Label.Width) / 2, 5);
        }

        private void SetControlParent()
        {
            // Parenting these controls to pic_main makes their transparent backgrounds paint the
            // picture behind them rather than the form, since a transparent WinForms control draws
            // its parent's background.
            Title_Label.Parent = pic_main;
            AddVideo_IB.Parent = pic_main;
            Customize_IB.Parent = pic_main;
            Preview_IB.Parent = pic_main;
            Merge_IB.Parent = pic_main;
            Slide_IB.Parent = pic_main;
            txtOutputFilePath.Parent = pic_main;
            Single_IB.Parent = pic_main;
            Play_IB.Parent = pic_main;
            Next_IB.Parent = pic_main;
            Up_IB.Parent = pic_main;
            Pause_IB.Parent = pic_main;
            Stop_IB.Parent = pic_main;
            Photo_IB.Parent = pic_main;
            Choose_IB.Parent = pic_main;
            lblOutPut.Parent = pic_main;
            ChooseFilePath_IB.Parent = pic_main;
            Convert_IB.Parent = pic_main;
            MainForm_Progressbar.Parent = pic_main;
            Regist_IB.Parent = pic_main;
            Purchase_IB.Parent = pic_main;
            Warn_Panel.Parent = pic_main;
            Player_Panel.Parent = pic_main;
            playListView.Parent = pic_main;
            Menu_IB.Parent = pic_main;
            Min_IB.Parent = pic_main;
            Close_IB.Parent = pic_main;
            Open_IB.Parent = pic_main;
            lbl_time.Parent = pic_main;
            Volumn_PicBox.Parent = pic_main;
            Volumn_Track.Parent = pic_main;
            lblFileName.Parent = pic_main;
        }

        private void SetControlState()
        {
            // Runs on the UI thread after an import added at least one file. Mode buttons appear
            // once ParamLists.listMediaItem holds media, with Up enabled for more than one item
            // and Next disabled. Preview and customize follow whether the selected item belongs to
            // the current mode, and convert plus the list itself are shown in every case.
            if (ParamLists.listMediaItem.Count > 0)
            {
                if (isFirstClick)
                {
                    Single_IB.Selected = true;
                    isFirstClick = false;
                }
                Slide_IB.Visible = Slide_IB.Enabled = true;
                Merge_IB.Visible = Merge_IB.Enabled = true;
                Single_IB.Visible = Single_IB.Enabled = true;
                if (playListView.ItemsList.Count > 1)
                {
                    Up_IB.Enabled = true;
                }
                Next_IB.Enabled = false;
            }
            if (playListView.SelectedItem != null)
            {
                if (playListView.SelectedItem.Tag.ToString() == ParamLists.video_State.ToString())
                {
                    Customize_IB.Enabled = true;
                    Preview_IB.Enabled = true;
                }
            }
            Convert_IB.Enabled = true;
            playListView.Visible = true;
            Warn_Panel.Visible = false;
        }

        /// <summary>
        /// Runs on the worker thread started by AddVideo_IB_Click. Each path is checked against
        /// listTitle, probed natively, checked with CheckMediaInfo, and on success added to the
        /// view through Invoke and recorded in listMediaItem and listTitle; the rest go to
        /// listFind, listAdd or listShort. The three lists then become sections of ErrorMessage.
        /// Exceptions are swallowed, and the finally block still closes the progress dialog on the
        /// UI thread and calls SetControlState if anything was added.
        /// </summary>
        private void AddMediaItem(string[] filesPath)
        {

            System.Action operation = null;
            System.Action closeOperation = null;
            try
            {
                this.CheckSame = false;
                ErrorMessage = "";
                {
                    for (int i = 0; i < filesPath.Length; i++)
                    {
                        // List.Contains compares the full path exactly, including case.
                        this.CheckSame = ParamLists.listTitle.Contains(filesPath[i].ToString());
                        if (!CheckSame)
                        {
                            bool bAddItem = false;
                            string tempfolder = ParamLists.ThumbnailPath + "\\" + DateTime.Now.ToString("yyyyMMddhhmmssffff") + ".bmp";
                            IntPtr ptrInfo = IntPtr.Zero;
                            string NewFileName = ParamLists.TrimString(filesPath[i], Encoding.Unicode.GetByteCount(filesPath[i]));
                            IntPtr pFileName = Marshal.StringToHGlobalUni(NewFileName);
                            IntPtr pTumbName = Marshal.StringToHGlobalUni(tempfolder);
                            // A nonzero result sends the file to listAdd as failed to import; a
                            // zero result reads ptrInfo as a MediaInfo.
                            int _add_Result = NativeMethods.VideoToFlash_GetMediaInfo(pFileName, pTumbName, out ptrInfo, 0);
                            bAddItem = false;
                            if (_add_Result == 0)
                            {
                                operation = null;
                                {
                                    MediaInfo info = (MediaInfo)Marshal.PtrToStructure(ptrInfo, typeof(MediaInfo));
                                    if (CheckMediaInfo(info))
                                    {
                                        // The view belongs to the UI thread, so from the worker
                                        // the add runs through Invoke, which waits for it and
                                        // keeps items in file order.
                                        if (InvokeRequired)
                                        {
                                            if (operation == null)
                                            {
                                                operation = delegate
                                                {
                                                    playListView.AddItem(NewFileName, info, tempfolder);

                                                };
                                            }
                                            this.Invoke(operation);
                                        }
                                        else
                                        {
                                            playListView.AddItem(NewFileName, info, tempfolder);
                                        }
                                        // The view receives the TrimString path, while
                                        // listMediaItem and listTitle use the original path as
                                        // key.
                                        MediaItem mediaItem = ParamLists.GetMediaItem(filesPath[i], info, tempfolder);
                                        ParamLists.listMediaItem.Add(filesPath[i], mediaItem);
                                        ParamLists.listTitle.Add(filesPath[i].ToString());
                                    }
                                    else
                                    {
                                        listShort.Add(Path.GetFileName(filesPath[i]));
                                    }
                                }
                            }
                            else
                            {
                                bAddItem = true;
                            }
                            if (bAddItem)
                            {
                                listAdd.Add(Path.GetFileName(filesPath[i]));
                            }
                        }
                        else
                        {
                            listFind.Add(Path.GetFileName(filesPath[i]));
                        }
                    }
                    if (listFind.Count > 0)
                    {
                        // Sections are chained: each later title starts from the text so far, so
                        // the message reads duplicates, then import failures, then short files.
                        ErrorMessage = GetMessageByError(listFind, "File with the same name already exists.\n\r", 45);
                    }
                    if (listAdd.Count > 0)
                    {
                        string title = (ErrorMessage != "") ? ErrorMessage + "\n\rFile fails to import.\n\r" : "File fails to import.\n\r\n\r";
                        ErrorMessage = GetMessageByError(listAdd, title, 45);
                    }
                    if (listShort.Count > 0)
                    {
                        string title = (ErrorMessage != "") ? ErrorMessage + "\n\rThe video's duration is too short.\n\r" : "The video's duration is too short.\n\r\n\r";
                        ErrorMessage = GetMessageByError(listShort, title, 45);
                    }
                }

            }
            catch
            { }
            finally
            {
                if (InvokeRequired)
                {
                    if (closeOperation == null)
                        closeOperation = delegate
                        {
                            if (_frm != null)
                            {
                                _frm.Close();
                            }
                            // Something was added when failures are fewer than selected files; 5
                            // files with 1 duplicate and 1 too short gives 2 < 5, so the controls
                            // are updated.
                            if (listFind.Count + listAdd.Count + listShort.Count < filesPath.Length)
                            {
                                SetControlState();
                            }
                        };
                    Invoke(closeOperation);
                }
            }
        }

        /// <summary>
        /// Builds one "\n\r"-terminated line per name after the heading; names of length characters
        /// or more are cut to length - 5 characters plus "....", so at 45 a 50-character name keeps
        /// 40. A length of 5 or less keeps one character.
        /// </summary>
        private string GetMessageByError(List<string> list, string Message, int length)
        {
            string value = Message;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Length < length)
                {
                    value = value + list[i].ToString() + "\n\r";
                }
                else
                {
                    value = value + list[i].Substring(0, length <= 5 ? 1 : length - 5) + "....\n\r";
                }
            }
            return value;
        }

        /// <summary>
        /// Fills the shared Customize dialog for the selection and shows it. In single mode the key
        /// and size come from the selected item; in group modes the key is the mode name and the
        /// size comes from the first visible single item, or 640×480 if either dimension is 0.
        /// Width is clamped to 300–1920 and height to 300–1080, so 1280×200 becomes 1280×300 and
        /// 3840×2160 becomes 1920×1080. Afterwards a generate option with isGenerateSWF of 1
        /// enables preview, and the same flag is stored on the item.
        /// </summary>
        private void CustomizeItem()
        {
            if (playListView.SelectedItem != null)
            {
                Stop_IB_Click(null, null);
                cust.curListItem = playListView.SelectedItem;
                int videoWidth = 0;
                int videoHeight = 0;
                if (ParamLists.video_State == Video_State.NOT_MODEL)
                {
                    cust.currVideoPath = playListView.SelectedItem.ItemConfigInfo.MediaItemInfo.FileName;							
                    MediaItem media = playListView.SelectedItem.ItemConfigInfo.MediaItemInfo;
                    videoWidth = media.Info.m_CodecWidth;
                    media = playListView.SelectedItem.ItemConfigInfo.MediaItemInfo;
                    videoHeight = media.Info.m_CodecHeight;
                }
                else
                {
                    foreach (PlayListItem item in playListView.ItemsList)
                    {
                        if (item.Visible && item.Tag.ToString() == Video_State.NOT_MODEL.ToString())
                        {
                            MediaItem media = item.ItemConfigInfo.MediaItemInfo;
                            videoWidth = media.Info.m_CodecWidth;
                            videoHeight = item.ItemConfigInfo.MediaItemInfo.Info.m_CodecHeight;
                            cust.currVideoPath = ParamLists.video_State.ToString();
                            break;
                        }
                    }
                    if (videoWidth == 0 || videoHeight == 0)
                    {
                        videoWidth = 640;
                        videoHeight = 480;
                    }
                }
                cust.defalutWidth = videoWidth < 300 ? 300 : videoWidth > 1920 ? 1920 : videoWidth;
                cust.defalutHeight = videoHeight < 300 ? 300 : videoHeight > 1080 ? 1080 : videoHeight;
                cust.ShowDialog();
                if (ParamLists.dicVideoGroupOption.ContainsKey(cust.currVideoPath) && ParamLists.dicVideoGroupOption[cust.currVideoPath].GenerateOption != IntPtr.Zero)
                {
                    FPMUIGenerateOption option = (FPMUIGenerateOption)Marshal.PtrToStructure(ParamLists.dicVideoGroupOption[cust.currVideoPath].GenerateOption, typeof(FPMUIGenerateOption));
                    Preview_IB.Enabled = option.isGenerateSWF == 1 ? true : false;
                    cust.curListItem.SetPreviewButtonEnabeled(option.isGenerateSWF == 1 ? true : false);
                }
            }
        }

        /// <summary>
        /// Makes sure default options exist for key, then copies them into the three
        /// ParamLists.listConvert dictionaries where absent. Defaults come from
        /// DefaultProperty.getDefaultGroup, fed the first visible single item in group modes or the
        /// item whose file name equals key in single mode. The lookups at the end need
        /// getDefaultGroup to have filled dicVideoConverFLVOption, dicVideoGroupOption and
        /// dicVideoGroupOptionIntPtr for key, and need the listConvert dictionaries to exist; a
        /// missing key throws KeyNotFoundException.
        /// </summary>
        private void GetSWFModelByFilePath(string key)
        {
            if (!ParamLists.dicVideoGroupOption.Keys.Contains(key) ||
             !ParamLists.dicVideoConverFLVOption.ContainsKey(key))
            {
                MediaItem curMediaItem = new MediaItem();
                if (ParamLists.video_State != Video_State.NOT_MODEL)
                {
                    foreach (PlayListItem item in playListView.ItemsList)
                    {
                        if (item.Visible && item.Tag.ToString() == Video_State.NOT_MODEL.ToString())
                        {
                            curMediaItem = item.ItemConfigInfo.MediaItemInfo;
                            break;
                        }
                    }
                }
                else
                {
                    foreach (PlayListItem item in playListView.ItemsList)
                    {
                        if (item.ItemConfigInfo.MediaItemInfo.FileName == key)
                        {
                            curMediaItem = item.ItemConfigInfo.MediaItemInfo;
                            break;
                        }
                    }
                }
                // A zero Cbsize gets a 640×480 MediaInfo so the defaults still have a frame size.
                if (curMediaItem.Cbsize == 0)
                {
                    curMediaItem.Info = new MediaInfo() { m_CodecWidth = 640, m_CodecHeight = 480 };
                }
                try
                {
                    DefaultProperty.getDefaultGroup(key, curMediaItem);
                }
                catch (Exception ex)
                {
                    // A failure while building defaults is only shown; the lookups below run
                    // regardless.
                    MessageBox.Show(ex.Message);
                }
            }
            if (!ParamLists.listConvertOption.ContainsKey(key))
            {
                ParamLists.listConvertOption.Add(key, ParamLists.dicVideoConverFLVOption[key]);
            }
            if (!ParamLists.listConvertGroupOption.ContainsKey(key))
            {
                ParamLists.listConvertGroupOption.Add(key, ParamLists.dicVideoGroupOption[key]);
            }
            if (!ParamLists.listConvertGroupOptionIntptr.ContainsKey(key))
            {
                ParamLists.listConvertGroupOptionIntptr.Add(key, ParamLists.dicVideoGroupOptionIntPtr[key]);
            }
        }

        /// <summary>
        /// Requests a thumbnail for the item's segment under a new time-named .bmp and returns its
        /// path, or null when the native call fails so callers can keep an older thumbnail.
        /// </summary>
        private string GetNewImage(PlayListItem item)
        {
            string tempfolder = ParamLists.ThumbnailPath + "\\" + DateTime.Now.ToString("yyyyMMddhhmmssffff") + ".bmp";
            IntPtr ptrInfo = IntPtr.Zero;
            MediaItem media = item.ItemConfigInfo.MediaItemInfo;
            IntPtr pFileName = Marshal.StringToHGlobalUni(media.FileName);
            IntPtr pTumbName = Marshal.StringToHGlobalUni(tempfolder);
            // The frame is taken 1000000 units after the segment start, not at the start itself.
            int result = NativeMethods.VideoToFlash_GetMediaInfoImg(pFileName, pTumbName, out ptrInfo, item.ItemConfigInfo.MediaItemInfo.MediaStartPos + 1000000);
            if (result == 0)
                return tempfolder;
            else
                return null;
        }

        private void CopyAudioStreams(MediaInfo sourceData, MediaInfo targetData)
        {
            // Gives targetData a new array of the source's length and copies each element into it.
            targetData.m_AudioStreamInfo = new AudioStremInfo[sourceData.m_AudioStreamInfo.Length];
            for (int i = 0; i < sourceData.m_AudioStreamInfo.Length; i++)
            {
                targetData.m_AudioStreamInfo[i] = sourceData.m_AudioStreamInfo[i];
            }
        }

        private void Check_Resolution()
        {
            foreach (PlayListItem item in playListView.ItemsList)
            {
                MediaItem media = item.ItemConfigInfo.MediaItemInfo;
                if ((media.Info.m_Width * item.ItemConfigInfo.MediaItemInfo.Info.m_Height) > 786432)
                    break;
            }
        }

        private void MegerTreeNode(string megerType)
        {
            // Moves every root node into a list, then re-adds them as children of one new root
            // titled megerType, each wrapped with a MiddleNode linked to the new ParentNodes.
            List<Node> list = new List<Node>();
            int index = 0;
            // index stays 0: removing the first node shifts the next one into slot 0 until the
            // collection is empty.
            while (index < model.Nodes.Count)
            {
                list.Add(model.Nodes[index]);
                model.Nodes.Remove(model.Nodes[index]);
            }
            ParentNodes parentNode = new ParentNodes("", megerType, "          -   ", "          -", "", true);
            Node node = new Node("", megerType, "          -   ", "          -   ", "", true, parentNode, new ItemConfigInfo());
            model.Nodes.Add(node);

            foreach (Node listNode in list)
            {
                MiddleNode middleNode = new MiddleNode(listNode.FileName, listNode.FileName, listNode.Trimmed, listNode.Original, listNode.Destination, parentNode);
                Node childNode = new Node(listNode.FileName, listNode.FileName, listNode.Trimmed, listNode.Original, listNode.Destination, false, middleNode, listNode.TagItemInfo);
                node.Nodes.Add(childNode);
            }
        }

        private void Menu_IB_Click(object sender, EventArgs e)
        {
            // The menu opens at the fixed client point (727, 18) of the form.
            Menu_ContextStrip.Show(this, new Point(727, 18));
        }

        private void UpdateProduct_MenuItem_Click(object sender, EventArgs e)
        {
            // The manual update check also runs off the UI thread.
            MainForm.ReadDelegate d = new ReadDelegate(UpdateProduct);
            d.BeginInvoke(null, null);
        }

        private void UpdateProduct()
        {
            // Like FillDataTable, but asks with Yes/No/Cancel and leaves a mismatching download in
            // place. Without a usable download, the loop starts the updater once for every process
            // sharing this process's name, the current one included, so a single running copy
            // starts it once. When no update is needed the user is told the version is current.
            if (SysUp.NeedUpdate())
            {
                if (File.Exists(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile))
                {
                    string tempFileMd5 = ParamLists.GetMD5(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                    if (tempFileMd5 == SysUp.UpdateMD5)
                    {
                        if (MsgBox.Show("Information", "\r\n\r\n\r\nYour current version is not the latest.\r\r Update now?", ShowMessage.MsgBtn.YesNoCancel, ShowMessage.MsgPicBox.Question))
                        {
                            Process.Start(SysUp.tempUpdatePath + "\\" + SysUp.UpdateFile);
                        }
                        return;
                    }
                }

                foreach (Process curproc in Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName))
                {
                    if (curproc.ProcessName == Process.GetCurrentProcess().ProcessName)
                    {
                        CallUpdateExe();
                    }
                }
            }
            else
                MsgBox.Show("Information", "\r\n\r\n\r\n\r\nYour current version is already the latest.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Information);
        }

        private void CallUpdateExe()
        {
            // The updater executable is expected in the startup folder; without it the user gets a
            // message and nothing starts.
            string exePath = Application.StartupPath + "\\LORMETO.Update.exe";
            if (!File.Exists(exePath))
            {
                MsgBox.Show("Information", "File not found, file name is \"LORMETO.Update.exe\".", ShowMessage.MsgBtn.OK, ShowMessage.MsgPicBox.Question);
                return;
            }
            // Arguments are key="value" pairs; most values are padded with a space inside the
            // quotes, Version has no trailing space, and IsAbsolutePath gets the bool's text,
            // False.
            string exeArgument = "DownloadFilePath=\" " + SysUp.tempUpdatePath + " \" ReleaseURL=\" " +
                ReleaseInfo.ReleaseURL
                + " \" UpgradeURL=\" " +
                ReleaseInfo.UpgradeURL + " \" Version=\" " +
                ReleaseInfo.Version + "\" ServerVersion=\" " +
                SysUp.AutoVersion + " \" IsAbsolutePath=\" " +
                false + " \" ServerFileName=\" " + SysUp.UpdateFile + " \" ServerFileMD5=\" " + SysUp.UpdateMD5 + " \"";
            try
            {
                ProcessStartInfo VTFConfig = new ProcessStartInfo();
                VTFConfig.FileName = exePath;
                VTFConfig.Arguments = exeArgument;
                // A failure to start the updater is reported in a message rather than thrown.
                Process.Start(VTFConfig);
            }
            catch (Exception ex)
            {
                MsgBox.Show("Information", "Failed to run LORMETO.Update.exe, error info:" + ex.Message, ShowMessage.MsgBtn.OK, ShowMessage.MsgPicBox.Question);
            }
        }

        private void Help_MenuItem_Click(object sender, EventArgs e)
        {
            // Help, support and homepage links each get "#from=" plus ReleaseInfo.LinkID appended
            // and open in Iexplore.exe.
            Process.Start("Iexplore.exe", ProjectInfoManager.ReleaseInfo.ProductHelp + "#from=" + ProjectInfoManager.ReleaseInfo.LinkID);
        }

        private void Support_MenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("Iexplore.exe", ProjectInfoManager.ReleaseInfo.SupportURL + "#from=" + ProjectInfoManager.ReleaseInfo.LinkID);
        }

        private void Homepage_MenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("Iexplore.exe", ProjectInfoManager.ReleaseInfo.ProductPage + "#from=" + ProjectInfoManager.ReleaseInfo.LinkID);
        }

        private void About_MenuItem_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        private void PhotoPath_Menu_Click(object sender, EventArgs e)
        {
            // Menu shortcuts reuse the button handlers, which ignore their arguments.
            Choose_IB_Click(null, null);
        }

        private void ConvertPath_MenuItem_Click(object sender, EventArgs e)
        {
            ChooseFilePath_IB_Click(null, null);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unless isClickBox is set, the close is confirmed: yes ends the process outright, no
            // cancels the close.
            if (!isClickBox)
            {
                if (MsgBox.Show("Question", "\r\n\r\n\r\n\r\nDo you want to quit the program?", ShowMessage.MsgBtn.YesNo, ShowMessage.MsgPicBox.Question))
                {
                    Environment.Exit(0);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void txtOutputFilePath_TextChanged(object sender, EventArgs e)
        {
            // Shortens the shown path until it measures at least 20 pixels narrower than the
            // label; with the designer's 89-pixel label the text must measure under 69.
            string str = txtOutputFilePath.Text;
            Graphics gs = CreateGraphics();
            while (gs.MeasureString(str, txtOutputFilePath.Font).Width + 20 >= txtOutputFilePath.Width)
            {
                // Each pass drops the last five characters and appends "...", a net loss of two,
                // so "C:\Videos\Output" becomes "C:\Videos\O..." after one pass.
                str = str.Remove(str.Length - 5) + "...";
            }
            txtOutputFilePath.Text = str;
        }

        #endregion
    }

}
