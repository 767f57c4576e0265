/*
 * Runs a batch of video conversions behind a borderless progress window whose grid shows each item
 * with a state image. Load fills the dtList table and starts a foreground worker thread running
 * DoWork. For each entry of ParamLists.listConvertItem the worker builds native option buffers and
 * starts the native FLV conversion, then waits until DefWndProc sees MSG_CONVERTER_END. It then
 * patches the native player and ad options, generates the SWF player and copies the results into a
 * timestamped output folder. Row states reach the window thread through ChangeDataState, and
 * FinishAction reports, opens the folder or shuts down; Close_IB_Click cancels through
 * isCanConvert, which the worker polls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using static LORMETO.MessagePro.ShowMessage;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Runtime.InteropServices;
using LORMETO.MessagePro;
using LORMETO.FaceManager;
using ProjectInfoManager;
using CustControls;
using System.Drawing.Imaging;
using Dradalor.Controls;
using PublicUntility;
using System.Data;
using static PublicUntility.ffPlayer;

namespace Dradalor.Client.VideoToFlash
{
    public partial class Converts : FormBase
    {
        #region members definition 字段定义
        /// <summary>
        /// Lifecycle of one list row; DoWork stores the value's name, not its number, in dtList's
        /// ConvertState column, and dataGridViewC1_DataBindingComplete compares those names to
        /// choose the row image.
        /// </summary>
        private enum ConvertState
        {
            /// <summary>
            /// Set for every row by Convert_Load before the worker starts.
            /// </summary>
            Wait = 0,
            /// <summary>
            /// Set by DoWork when it begins an entry.
            /// </summary>
            Ing = 1,
            /// <summary>
            /// Set only after the player is generated and the output files are copied.
            /// </summary>
            Finish = 2,
            /// <summary>
            /// Set when the FLV conversion or the player generation returns nonzero; the entry's
            /// file name also goes to ErrorMessage.
            /// </summary>
            Error = 3
        }

        /// <summary>
        /// Window message number that DefWndProc treats as the end of the running native
        /// conversion; FormHandle is handed to StartConvert as hMsg, and ConvertFLV waits for this
        /// message to arrive there.
        /// </summary>
        private const int MSG_CONVERTER_END = 2025;

        /// <summary>
        /// Captured on the window thread in Convert_Load, so the worker can pass the handle to
        /// native code without reading Handle from another thread.
        /// </summary>
        private IntPtr FormHandle;
        /// <summary>
        /// ChangeDataState compares the current thread with this one to decide whether it must
        /// marshal to the window thread.
        /// </summary>
        private Thread serviceConvertThread;
        /// <summary>
        /// Set at the start of DoWork; in Simple mode it sizes the arrays built by
        /// GetMediaOptionInfo.
        /// </summary>
        private int totalConvertCount = 0;
        /// <summary>
        /// Index into converterItemsInfo for the segments being converted; Slides mode advances it
        /// once per video, and DoWork advances it again after each processed entry.
        /// </summary>
        private int curConvertIndex = 0;
        /// <summary>
        /// Handshake flag: DefWndProc sets it on the window thread, and ConvertFLV spins on it in
        /// the worker and clears it before returning.
        /// </summary>
        private bool isConvertSuccess = false;
        private bool isConvertFinish = false;
        /// <summary>
        /// Cancel flag: Close_IB_Click sets it false while conversion is unfinished, and DoWork
        /// returns at its next check without calling FinishAction.
        /// </summary>
        private bool isCanConvert = true;
        /// <summary>
        /// When true after a conversion or player-generation call, DoWork re-arms isCanConvert,
        /// clears this flag and returns early.
        /// </summary>
        private bool isStop = false;
        /// <summary>
        /// File names without extension of the failed entries, filled by DoWork and turned into the
        /// warning text by FinishAction.
        /// </summary>
        private List<string> ErrorMessage;
        /// <summary>
        /// State images put into the colImageState cells, one for each ConvertState value.
        /// </summary>
        private Image waitIng = Dradalor.Client.VideoToFlash.Properties.Resources.WaitConver;
        private Image convertIng = Dradalor.Client.VideoToFlash.Properties.Resources.Converting;
        private Image success = Dradalor.Client.VideoToFlash.Properties.Resources.SuccessConvert;
        private Image fail = Dradalor.Client.VideoToFlash.Properties.Resources.ErrorConvert;
        /// <summary>
        /// Durations keyed by name; the jagged GetMediaItemsPtr adds one entry under the Merge
        /// name, and the Slides player stage looks a duration up by media file name before falling
        /// back to end minus start.
        /// </summary>
        private Dictionary<string, long> listVideoTime = new Dictionary<string, long>();

        /// <summary>
        /// Videos of a Slides or Merge batch; DoWork reads it in Slides mode and GetMediaOptionInfo
        /// reads it in every mode but Simple, so those modes need it assigned before the form
        /// loads.
        /// </summary>
        public List<PlayListItem> listVideoItem;
        /// <summary>
        /// Media segments per list item, rebuilt by GetMediaOptionInfo for each entry DoWork
        /// processes; each inner array holds one element per timespan.
        /// </summary>
        private MediaItem[][] converterItemsInfo;
        private ConvertOption[] converterItemsOption;
        /// <summary>
        /// Sum of end minus start over the segments last written by GetMediaItemsPtr; the player
        /// stage turns it into ad positions and overlay durations.
        /// </summary>
        private long totalVideoTime;

        #endregion 字段定义


        #region constructor 构造函数
        /// <summary>
        /// Builds the designer controls, applies the face settings and moves the controls onto
        /// pic_main before binding the grid, then takes the window icon from the executable's first
        /// icon.
        /// </summary>
        public Converts()
        {
            InitializeComponent();
            FaceOption.LoadFaceForControl(this);
            SetControlParent();
            
            // Without this the grid would add a column for every table field; the three designer
            // columns bind through DataPropertyName instead.
            this.dataGridViewC.AutoGenerateColumns = false;
            dataGridViewC.DataSource = this.bsMaster;
            this.Icon = Icon.FromHandle(ParamLists.ExtractIcon(0, Application.ExecutablePath, 0));
        }
        #endregion

        /// <summary>
        /// Fills dtList with one Wait row per ParamLists.listConvertItem entry, then starts the
        /// worker.
        /// </summary>
        private void Convert_Load(object sender, EventArgs e)
        {
            // Reading Handle here, on the window thread, makes sure the handle exists before the
            // worker hands it to native code.
            this.FormHandle = this.Handle;
            // Clearing first keeps rows from an earlier load from piling up.
            this.dsData.Tables["dtList"].Clear();
            foreach (PlayListItem pl in ParamLists.listConvertItem)
            {
                DataRow _dr = dsData.Tables["dtList"].NewRow();
                // Slides and Merge entries are shown under the mode name and other entries under
                // VideoOutName; these are the same names DoWork later passes to ChangeDataState,
                // so the row lookup finds them.
                if (pl.Tag.ToString() == Video_State.Slides.ToString())
                {
                    _dr["FilesName"] = Video_State.Slides.ToString();
                }
                else if (pl.Tag.ToString() == Video_State.Merge.ToString())
                {
                    _dr["FilesName"] = Video_State.Merge.ToString();
                }
                else
                {
                    _dr["FilesName"] = pl.VideoOutName;
                }
                _dr["ConvertState"] = ConvertState.Wait.ToString();
                dsData.Tables["dtList"].Rows.Add(_dr);
            }
            // Rebinds from bsMaster to the table's DefaultView; the resulting DataBindingComplete
            // paints the state images.
            dataGridViewC.DataSource = dsData.Tables["dtList"].DefaultView;
            // STA apartment, and IsBackground false makes this a foreground thread, so the process
            // stays alive until DoWork returns.
            serviceConvertThread = new Thread(new ThreadStart(DoWork));
            serviceConvertThread.SetApartmentState(ApartmentState.STA);
            serviceConvertThread.Name = "InfraServiceThread";
            serviceConvertThread.Start();
            serviceConvertThread.IsBackground = false;
        }

        /// <summary>
        /// Processes the list entries in order on the worker thread: an FLV conversion stage, then
        /// a player (SWF) stage when the conversion result is 0. Cancellation returns early at the
        /// isCanConvert and isStop checks, and any exception ends the whole batch in the catch.
        /// </summary>
        private void DoWork()
        {
            try
            {
                // In Slides mode the count is the number of videos, since each one is converted
                // separately; otherwise there is one per list entry.
                if (ParamLists.video_State.ToString() == Video_State.Slides.ToString())
                {
                    totalConvertCount = listVideoItem.Count;
                }
                else
                {
                    totalConvertCount = ParamLists.listConvertItem.Count;
                }
                curConvertIndex = 0;

                string flvOutFile = "";
                string flvFile = "";
                string OutPutSwfPath = "";
                string thumFileName = "";

                // Reset for each run, so the Slides player stage does not reuse durations from a
                // previous run.
                listVideoTime = new Dictionary<string, long>();

                
                // Original ad file paths per media option, saved before they are rewritten to bare
                // .jpg names so that the restore loops can put them back after generation.
                string[] fontPath = null;
                string[] middlePath=null;
                string[] basePath=null;

                this.ErrorMessage = new List<string>();

                foreach (PlayListItem pl in ParamLists.listConvertItem)
                {
                    // curConvertFilePath keys the ParamLists option dictionaries and
                    // curConvertName names the output files and the grid row; for Slides and Merge
                    // entries both are the mode name.
                    string curConvertFilePath = "";
                    string curConvertName = pl.VideoOutName;
                    if (pl.Tag.ToString() == Video_State.Slides.ToString())
                    {
                        curConvertFilePath = curConvertName = Video_State.Slides.ToString();
                    }
                    else if (pl.Tag.ToString() == Video_State.Merge.ToString())
                    {
                        curConvertFilePath = curConvertName = Video_State.Merge.ToString();
                    }
                    else
                    {
                        MediaItem item = pl.ItemConfigInfo.MediaItemInfo;
                        curConvertFilePath = item.FileName;
                    }
                    // Cancellation check before any work on this entry.
                    if (!this.isCanConvert)
                    {
                        return;
                    }
                    // Cleared here so that only an end message arriving after this point releases
                    // the wait in ConvertFLV.
                    this.isConvertSuccess = false;
                    ChangeDataState(curConvertName, ConvertState.Ing.ToString());

                    //生成FLV文件路径
                    flvOutFile = Path.GetDirectoryName(ParamLists.listConvertGroupOption[curConvertFilePath].OutputFilename)+ "\\Convert\\" + DateTime.Now.ToString("yyyyMMddhhmmss");
                    // flvFile is the FLV inside the working folder; OutPutSwfPath is the final
                    // folder under ParamLists.ConvertPath, named curConvertName plus an underscore
                    // and a stamp in the format yyyyMMddhhmmss.
                    flvFile = flvOutFile + "\\" + curConvertName + ".flv";
                    OutPutSwfPath = ParamLists.ConvertPath + "\\" + curConvertName + "_" + DateTime.Now.ToString("yyyyMMddhhmmss");
                    // A leftover working folder with the same stamp is removed, so the conversion
                    // starts from an empty folder.
                    if (Directory.Exists(flvOutFile))
                    {
                        ParamLists.DeleteFolder(flvOutFile);
                    }
                    Directory.CreateDirectory(flvOutFile);

                    thumFileName = curConvertName;
                    // Rebuilt for every list entry from the current list contents.
                    this.GetMediaOptionInfo(ref this.converterItemsInfo, ref this.converterItemsOption);
                    
                    IntPtr mediaItemInfo;
                    IntPtr outConvertParamsPtr;
                    bool isCreate = false;

                    int ret = 0;
                    string thumbailPath = "";
                    string thumbnailFile = "";
                    #region 生成视频

                    // Slides: each video in listVideoItem is converted to its own FLV, named by
                    // its VideoOutName, with a JPG thumbnail in the working folder.
                    if (ParamLists.video_State == Video_State.Slides)
                    {
                        LogManager.WriteLine("The slide.", InfoType.INFO);
                        foreach (PlayListItem item in this.listVideoItem)
                        {
                            string thumFileOutName=item.VideoOutName ;
                            thumbailPath = thumFileOutName;
                            int itemCount = 0;
                            outConvertParamsPtr = this.GetOptionPtr(Video_State.Slides.ToString(), flvOutFile, item.VideoOutName);
                            // Uses the current video's segments and the option stored for the
                            // Slides key; itemCount comes back lowered by one for each missing
                            // file.
                            mediaItemInfo = this.GetMediaItemsPtr(this.converterItemsInfo[this.curConvertIndex], ParamLists.listConvertOption[curConvertFilePath], ref itemCount);
                            thumbnailFile = flvOutFile + "\\" + thumbailPath + ".jpg";
                            // ret adds up the return codes of every call, so the player stage
                            // below runs only when the sum is 0.
                            ret += this.ConvertFLV(mediaItemInfo, itemCount, outConvertParamsPtr, IntPtr.Zero, 0, 0, FormHandle, curConvertIndex, thumbnailFile);
                            if (this.isStop)
                            {
                                this.isCanConvert = true;
                                this.isStop = false;
                                return;
                            }
                            // A count below the segment count means GetMediaItemsPtr skipped a
                            // missing file, which sends the entry to the failure branch.
                            if (this.converterItemsInfo[this.curConvertIndex].Length != itemCount)
                            {
                                isCreate=true;
                            }
                            this.curConvertIndex++;
                        }
                    }
                    else if (ParamLists.video_State == Video_State.Merge)
                    {
                        // Merge: every video's segments go into one conversion whose FLV and
                        // thumbnail take the fixed name Merge.
                        LogManager.WriteLine("The merge.", InfoType.INFO);
                        // thumbailPath keeps the entry's own name for the player stage before
                        // thumFileName is replaced.
                        thumbailPath = thumFileName;
                        thumFileName = "Merge";
                        int itemCount = 0;
                        outConvertParamsPtr = this.GetOptionPtr(curConvertFilePath, flvOutFile, thumFileName);
                        // The jagged overload trims the total to the frame-based cap and records
                        // the merged length under the Merge key.
                        mediaItemInfo = this.GetMediaItemsPtr(this.converterItemsInfo, ParamLists.listConvertOption[curConvertFilePath], ref itemCount);
                        thumbnailFile = flvOutFile + "\\" + thumFileName + ".bmp";
                        if (!this.isCanConvert)
                        {
                            return;
                        }
                        ret += this.ConvertFLV(mediaItemInfo, itemCount, outConvertParamsPtr, IntPtr.Zero, 0, 0, FormHandle, curConvertIndex, thumbnailFile);
                        
                        // Any missing source file across all videos marks the entry as failed,
                        // because the jagged overload skips missing files without reporting them.
                        if (Array.Exists(this.converterItemsInfo, items => Array.Exists(items, item => !File.Exists(item.FileName))))
                        {
                            isCreate = true;
                        }
                    }
                    else
                    {
                        // Common: one conversion of this entry's segments into working
                        // folder\curConvertName.flv, which is the same path as flvFile.
                        LogManager.WriteLine("The common.", InfoType.INFO);
                        thumbailPath = curConvertName;
                        int itemCount = 0;
                        outConvertParamsPtr = this.GetOptionPtr(curConvertFilePath, flvOutFile, curConvertName + ".flv");
                        thumbnailFile = flvOutFile + "\\" + curConvertName + ".bmp";
                        mediaItemInfo = this.GetMediaItemsPtr(this.converterItemsInfo[this.curConvertIndex], ParamLists.listConvertOption[curConvertFilePath], ref itemCount);
                        if (!this.isCanConvert)
                        {
                            return;
                        }
                        ret += this.ConvertFLV(mediaItemInfo, itemCount, outConvertParamsPtr, IntPtr.Zero, 0, 0, FormHandle, curConvertIndex, thumbnailFile);
                        
                        if (this.converterItemsInfo[this.curConvertIndex].Length != itemCount)
                        {
                            isCreate = true;
                        }
                    }
                    // Stop check after whichever branch ran.
                    if (this.isStop)
                    {
                        this.isCanConvert = true;
                        this.isStop = false;
                        return;
                    }
                    #endregion
                    LogManager.WriteLine("Convert flv end, result = " + ret, InfoType.INFO);
                    // isCreate forces the failure branch below; the message box is shown from the
                    // worker thread and blocks it until dismissed.
                    if (isCreate)
                    {
                        ret = -1;
                        LogManager.WriteLineError("File not found, result = -1.");
                        MessageBox.Show("File not found!", "Information", MessageBoxButtons.OK);
                    }

                    // Player stage: entered only when the conversion calls of this entry summed to
                    // 0 and no source file was missing.
                    if (ret == 0)
                    {
                        #region  生成SWF文件

                        // The skin template folder is copied into the working folder first; the
                        // preloader, effect and player skin copies below write into its asset\skin
                        // subfolder.
                        DirectoryInfo source = new DirectoryInfo(Application.StartupPath + "\\templates\\GenerateData\\asset\\skin");
                        DirectoryInfo target = new DirectoryInfo(flvOutFile + "\\asset\\skin");
                        ParamLists.CopyDirectory(source, target);

                        FPMUIGroupOption groupoptions = ParamLists.listConvertGroupOption[curConvertFilePath];

                        // The group's player and generate options live in native memory; they are
                        // read into managed structures, edited, and written back before
                        // generation.
                        FPMUIPlayerOption playeroptions = (FPMUIPlayerOption)Marshal.PtrToStructure(groupoptions.PlayerOption, typeof(FPMUIPlayerOption));
                        FPMUIGenerateOption opts = (FPMUIGenerateOption)Marshal.PtrToStructure(groupoptions.GenerateOption, typeof(FPMUIGenerateOption));

                        // Slides: one fresh native media option per video, each carrying its own
                        // ads, FLV and thumbnail names.
                        if (ParamLists.video_State == Video_State.Slides)
                        {
                            LogManager.WriteLine("The slide.", InfoType.INFO);
                            FPMUIMediaOption mediaoptions2 = (FPMUIMediaOption)Marshal.PtrToStructure(groupoptions.MediaOptions[0], typeof(FPMUIMediaOption));
                            IntPtr insertAdOption = IntPtr.Zero;
                            IntPtr insertAdOptionU = IntPtr.Zero; //上面 广告
                            IntPtr insertAdOptionD = IntPtr.Zero; //下面 广告
                            // Ad options of the first media option, keyed by native pointer; the
                            // out values point at the upper and lower insert ads and at the
                            // overlay ad. They are gathered before the loop calls freeMediaOption
                            // on MediaOptions[0].
                            Dictionary<IntPtr, FPMUIInsertAdOption> inserts = ParamLists.GetInsertOptionList(mediaoptions2.InsertAdOptions, out insertAdOptionU, out insertAdOptionD);
                            Dictionary<IntPtr, FPMUIOverlayADOption> overs = ParamLists.GetOverlayAdOptionDic(mediaoptions2.OverlayAdOptions, out insertAdOption);
                            // One saved path per video for each ad slot, used by the restore
                            // loops.
                            fontPath = new string[listVideoItem.Count];
                            middlePath = new string[listVideoItem.Count];
                            basePath = new string[listVideoItem.Count];
                            
                            for (int i = 0; i < listVideoItem.Count; i++)
                            {
                                IntPtr mediaoptionsPtr;
                                mediaoptionsPtr = IntPtr.Zero;
                                // Each video gets a new media option created against the group's
                                // native option pointer; any existing option at the same index is
                                // freed first.
                                if (groupoptions.MediaOptions[i] != IntPtr.Zero)
                                {
                                    NativeMethods.freeMediaOption(ref groupoptions.MediaOptions[i]);
                                }
                                mediaoptionsPtr = NativeMethods.createMediaOption(ParamLists.listConvertGroupOptionIntptr[curConvertFilePath], ref mediaoptionsPtr);
                                FPMUIMediaOption mediaoptions = (FPMUIMediaOption)Marshal.PtrToStructure(mediaoptionsPtr, typeof(FPMUIMediaOption));
                                IntPtr insertAdOptionPtr = IntPtr.Zero;
                                // A new upper insert ad is created for the media option. When the
                                // first media option had one, its settings take the place of the
                                // new defaults, and MediaOption is pointed at the new owner.
                                NativeMethods.CreateInsertADOption(mediaoptionsPtr,ref insertAdOptionPtr);
                                FPMUIInsertAdOption insertAdOptions = (FPMUIInsertAdOption)Marshal.PtrToStructure(insertAdOptionPtr, typeof(FPMUIInsertAdOption));
                                if (inserts.ContainsKey(insertAdOptionU))
                                {
                                    insertAdOptions = inserts[insertAdOptionU];
                                }
                                insertAdOptions.MediaOption = mediaoptionsPtr;
                                // For FileType 3 with a non-empty path, the picture is re-saved as
                                // JPEG into both the working and output folders and the option
                                // keeps only the bare name, so a path ending in ad.png becomes
                                // ad.jpg. The original path goes to fontPath either way.
                                if (insertAdOptions.FileType == 3)
                                {
                                    if (insertAdOptions.FilePath != "")
                                    {
                                        fontPath[i] = insertAdOptions.FilePath;
                                        ParamLists.ResetPicture(insertAdOptions.FilePath, flvOutFile, ImageFormat.Jpeg, "");
                                        ParamLists.ResetPicture(insertAdOptions.FilePath, OutPutSwfPath, ImageFormat.Jpeg, "");
                                        insertAdOptions.FilePath = Path.GetFileNameWithoutExtension(insertAdOptions.FilePath) + ".jpg";
                                    }
                                }
                                else
                                {
                                    fontPath[i] = insertAdOptions.FilePath;
                                }

                                IntPtr insertadoptions1 = IntPtr.Zero;
                                NativeMethods.CreateInsertADOption(mediaoptionsPtr, ref insertadoptions1);
                                FPMUIInsertAdOption insertadoptions1s = (FPMUIInsertAdOption)Marshal.PtrToStructure(insertadoptions1, typeof(FPMUIInsertAdOption));
                                if (inserts.ContainsKey(insertAdOptionD))
                                {
                                    insertadoptions1s = inserts[insertAdOptionD];
                                }

                                // The lower ad's position comes from the stored duration for this
                                // file, or else from this video's end minus start, which also
                                // becomes totalVideoTime; 45,500,000 gives (int)(45,500,000 /
                                // 1,000,000) + 1 = 46.
                                long time = 0;
                                if (listVideoTime.ContainsKey(this.listVideoItem[i].ItemConfigInfo.MediaItemInfo.FileName))
                                {
                                    time = listVideoTime[this.listVideoItem[i].ItemConfigInfo.MediaItemInfo.FileName];
                                }
                                else
                                {
                                    time = totalVideoTime = this.listVideoItem[i].ItemConfigInfo.MediaItemInfo.MediaEndPos - this.listVideoItem[i].ItemConfigInfo.MediaItemInfo.MediaStartPos;
                                }
                                insertadoptions1s.Position = (int)(time / 1000000) + 1;
                                insertadoptions1s.MediaOption = mediaoptionsPtr;

                                if (insertadoptions1s.FileType == 3)
                                {
                                    if (insertadoptions1s.FilePath != "")
                                    {
                                        middlePath[i] = insertadoptions1s.FilePath;
                                        ParamLists.ResetPicture(insertadoptions1s.FilePath, flvOutFile, ImageFormat.Jpeg, "");
                                        ParamLists.ResetPicture(insertadoptions1s.FilePath, OutPutSwfPath, ImageFormat.Jpeg, "");
                                        insertadoptions1s.FilePath = Path.GetFileNameWithoutExtension(insertadoptions1s.FilePath) + ".jpg";
                                    }
                                }
                                else
                                {
                                    middlePath[i] = insertadoptions1s.FilePath;
                                }

                                // The overlay ad takes its duration from totalVideoTime in the
                                // same way and is tied to this media option and to the group.
                                IntPtr overlayOption = IntPtr.Zero;
                                NativeMethods.CreateMediaOverlayADOption(mediaoptionsPtr, ref overlayOption);
                                FPMUIOverlayADOption overlayOptions = (FPMUIOverlayADOption)Marshal.PtrToStructure(overlayOption, typeof(FPMUIOverlayADOption));
                                if (overs.ContainsKey(insertAdOption))
                                {
                                    overlayOptions = overs[insertAdOption];
                                }
                                overlayOptions.Duration = (int)(totalVideoTime / 1000000) + 1;
                                overlayOptions.MediaOption = mediaoptionsPtr;
                                overlayOptions.GroupOption = ParamLists.listConvertGroupOptionIntptr[curConvertFilePath];
                                // For FileType 3 the overlay picture is first copied into the
                                // output folder unless a file of that name is already there, and
                                // that copy is converted to JPEG in both folders.
                                if (overlayOptions.FileType == 3)
                                {
                                    basePath[i] = overlayOptions.FilePath;
                                    string filePath = overlayOptions.FilePath;
                                    string fileName = Path.GetFileName(filePath);
                                    if (!Directory.Exists(OutPutSwfPath))
                                    {
                                        Directory.CreateDirectory(OutPutSwfPath);
                                    }
                                    if (!File.Exists(OutPutSwfPath + "\\" + fileName))
                                    {
                                        File.Copy(filePath, OutPutSwfPath + "\\" + fileName);
                                    }
                                    ParamLists.ResetPicture(OutPutSwfPath + "\\" + fileName, flvOutFile, ImageFormat.Jpeg, "");
                                    ParamLists.ResetPicture(OutPutSwfPath + "\\" + fileName, OutPutSwfPath, ImageFormat.Jpeg, "");
                                    overlayOptions.FilePath = Path.GetFileNameWithoutExtension(OutPutSwfPath + "\\" + fileName) + ".jpg";
                                }
                                else
                                {
                                    basePath[i] = overlayOptions.FilePath;
                                }

                                // Widens the overlay by a fifth, rounded to a whole number: a
                                // width of 100 becomes 120, and 83 becomes 99.6, which rounds to
                                // 100.
                                double scaledWidth = overlayOptions.Width * 1.2;
                                overlayOptions.Width = (int)Math.Round(decimal.Parse(scaledWidth.ToString()), 0);

                                // swfType 2 drops both insert ad files and gives the media
                                // absolute paths in the working folder; other types use bare names
                                // relative to the player.
                                if (opts.swfType == 2)
                                {
                                    insertadoptions1s.FilePath = "";
                                    insertAdOptions.FilePath = "";
                                    mediaoptions.MediaFilename = flvOutFile + "\\" + listVideoItem[i].VideoOutName + ".flv";
                                    mediaoptions.ImageFilename = flvOutFile + "\\" + listVideoItem[i].VideoOutName + ".jpg";
                                }
                                else
                                {
                                    mediaoptions.MediaFilename = listVideoItem[i].VideoOutName + ".flv";
                                    mediaoptions.ImageFilename = listVideoItem[i].VideoOutName + ".jpg";
                                }

                                // The media size comes from the entry's conversion option.
                                mediaoptions.Height = ParamLists.listConvertOption[curConvertFilePath].Height;
                                mediaoptions.Width = ParamLists.listConvertOption[curConvertFilePath].Width;
                                mediaoptions.GroupOption = ParamLists.listConvertGroupOptionIntptr[curConvertFilePath];

                                // All edited structures are written back into native memory; only
                                // the media option write passes true for fDeleteOld, which
                                // releases what the old contents of that block referenced before
                                // overwriting.
                                Marshal.StructureToPtr(insertadoptions1s, insertadoptions1, false);
                                Marshal.StructureToPtr(insertAdOptions, insertAdOptionPtr, false);
                                Marshal.StructureToPtr(overlayOptions, overlayOption, false);
                                Marshal.StructureToPtr(mediaoptions, mediaoptionsPtr, true);
                                
                                // The new native option takes index i in
                                // groupoptions.MediaOptions, which the media list, the generator
                                // and the restore loops all read.
                                groupoptions.MediaOptions[i]=mediaoptionsPtr;
                            }
                            // Writes the media list for all the videos.
                            ParamLists.GetMediaListXML(groupoptions, flvOutFile, listVideoItem.Count, OutPutSwfPath);
                        }
                        else
                        {
                            // Single-media branch: Merge and ordinary entries edit MediaOptions[0]
                            // in place.
                            LogManager.WriteLine("The common.", InfoType.INFO);
                            fontPath = new string[1];
                            middlePath = new string[1];
                            basePath = new string[1];

                            FPMUIMediaOption mediaoptions = (FPMUIMediaOption)Marshal.PtrToStructure(groupoptions.MediaOptions[0], typeof(FPMUIMediaOption));
                            ParamLists.GetOverlayAdOptionList(mediaoptions.OverlayAdOptions);

                            // Absolute paths in the working folder, named by thumbailPath.
                            mediaoptions.ImageFilename = flvOutFile + "\\" + thumbailPath + ".jpg";
                            mediaoptions.MediaFilename = flvOutFile + "\\" + thumbailPath + ".flv";
                            mediaoptions.Height = ParamLists.listConvertOption[curConvertFilePath].Height;
                            mediaoptions.Width = ParamLists.listConvertOption[curConvertFilePath].Width;

                            IntPtr overlayOption = IntPtr.Zero;
                            IntPtr insertAdOptionU = IntPtr.Zero; //上面 广告
                            IntPtr insertAdOptionD = IntPtr.Zero; //下面 广告
                            ParamLists.GetInsertOptionList(mediaoptions.InsertAdOptions, out insertAdOptionU, out insertAdOptionD);
                            // Lower insert ad: placed just past the end of the video, so a
                            // totalVideoTime of 30,000,000 gives position 31; its caption is the
                            // source file name without extension unless swfType is 2.
                            if (insertAdOptionD != IntPtr.Zero)
                            {
                                FPMUIInsertAdOption insertAdOptions = (FPMUIInsertAdOption)Marshal.PtrToStructure(insertAdOptionD, typeof(FPMUIInsertAdOption));
                                insertAdOptions.Position = (int)(totalVideoTime / 1000000) + 1;
                                insertAdOptions.Caption = opts.swfType == 2 ? "" : Path.GetFileNameWithoutExtension(curConvertFilePath);
                                // Same FileType 3 JPEG handling as the Slides branch, with the
                                // original path saved in middlePath[0].
                                if (insertAdOptions.FileType == 3)
                                {
                                    if (insertAdOptions.FilePath != "")
                                    {
                                        middlePath[0]= insertAdOptions.FilePath;
                                        ParamLists.ResetPicture(insertAdOptions.FilePath, flvOutFile, ImageFormat.Jpeg, "");
                                        ParamLists.ResetPicture(insertAdOptions.FilePath, OutPutSwfPath, ImageFormat.Jpeg, "");
                                        insertAdOptions.FilePath = Path.GetFileNameWithoutExtension(insertAdOptions.FilePath) + ".jpg";
                                    }
                                }
                                else
                                {
                                    middlePath[0] = insertAdOptions.FilePath;
                                }
                                Marshal.StructureToPtr(insertAdOptions, insertAdOptionD, false);
                            }

                            // The upper insert ad gets the same caption and picture handling, with
                            // its original path saved in fontPath[0].
                            if (insertAdOptionU != IntPtr.Zero)
                            {
                                FPMUIInsertAdOption insertAdOptions = (FPMUIInsertAdOption)Marshal.PtrToStructure(insertAdOptionU, typeof(FPMUIInsertAdOption));
                                insertAdOptions.Caption = opts.swfType == 2 ? "" : Path.GetFileNameWithoutExtension(curConvertFilePath);
                                if (insertAdOptions.FileType == 3)
                                {
                                    if (insertAdOptions.FilePath != "")
                                    {
                                        fontPath[0] = insertAdOptions.FilePath;
                                        ParamLists.ResetPicture(insertAdOptions.FilePath, flvOutFile, ImageFormat.Jpeg, "");
                                        ParamLists.ResetPicture(insertAdOptions.FilePath, OutPutSwfPath, ImageFormat.Jpeg, "");
                                        insertAdOptions.FilePath = Path.GetFileNameWithoutExtension(insertAdOptions.FilePath) + ".jpg";
                                    }
                                }
                                else
                                {
                                    fontPath[0] = insertAdOptions.FilePath;
                                }
                                Marshal.StructureToPtr(insertAdOptions, insertAdOptionU, false);
                            }

                            // Overlay ad: its duration comes from totalVideoTime; with no overlay
                            // the dictionary is empty and the step is skipped.
                            Dictionary<IntPtr, FPMUIOverlayADOption> overlayOptionDic = ParamLists.GetOverlayAdOptionDic(mediaoptions.OverlayAdOptions, out overlayOption);
                            if (overlayOptionDic.Count > 0)
                            {
                                FPMUIOverlayADOption overlayOptions = overlayOptionDic[overlayOption];
                                overlayOptions.Duration = (int)(totalVideoTime / 1000000) + 1;
                                if (overlayOptions.FileType == 3)
                                {
                                    // The picture is copied into the output folder when it is not
                                    // there yet, converted to JPEG in both folders, and referred
                                    // to by its bare .jpg name.
                                    basePath[0] = overlayOptions.FilePath;
                                    string filePath = overlayOptions.FilePath;
                                    string fileName = Path.GetFileName(filePath);
                                    if (!Directory.Exists(OutPutSwfPath))
                                    {
                                        Directory.CreateDirectory(OutPutSwfPath);
                                    }
                                    if (!File.Exists(OutPutSwfPath + "\\" + fileName))
                                    {
                                        File.Copy(filePath, OutPutSwfPath + "\\" + fileName);
                                    }
                                    ParamLists.ResetPicture(OutPutSwfPath + "\\" + fileName, flvOutFile, ImageFormat.Jpeg, "");
                                    ParamLists.ResetPicture(OutPutSwfPath + "\\" + fileName, OutPutSwfPath, ImageFormat.Jpeg, "");
                                    overlayOptions.FilePath = Path.GetFileNameWithoutExtension(OutPutSwfPath + "\\" + fileName) + ".jpg";
                                }
                                else
                                {
                                    basePath[0] = overlayOptions.FilePath;
                                }

                                double scaledWidth = overlayOptions.Width * 1.2;
                                overlayOptions.Width = (int)Math.Round(decimal.Parse(scaledWidth.ToString()), 0);

                                Marshal.StructureToPtr(overlayOptions, overlayOption, false);
                            }
                            
                            // true releases what the old media option contents referenced before
                            // the edited structure is written.
                            Marshal.StructureToPtr(mediaoptions, groupoptions.MediaOptions[0], true);
                            // Writes a one-entry media list.
                            ParamLists.GetMediaListXML(groupoptions, flvOutFile, 1, OutPutSwfPath);
                        }

                        LogManager.WriteLine("Copy files for swf.", InfoType.INFO);
                        // Copies the player support files for this swfType into the working
                        // folder.
                        ParamLists.CopyConvertSWFFile(Application.StartupPath, flvOutFile, opts.swfType, false);

                        LogManager.WriteLine("Copy html for flash player.", InfoType.INFO);

                        // The HTML page is built from the template only when the template exists
                        // and no page of that name is in the working folder yet. Each edit
                        // rewrites the file: the template name becomes the FLV's base name, the
                        // first 100% becomes the width, the next 100% the height, and #ffffff the
                        // player background in hex; a 640 by 480 option turns the first two 100%
                        // values into 640 and 480.
                        if (File.Exists(Application.StartupPath + "\\templates\\dradalorVtoF.html") && !File.Exists(flvOutFile + "\\" + Path.GetFileNameWithoutExtension(flvFile) + ".html"))
                        {
                            File.Copy(Application.StartupPath + "\\templates\\dradalorVtoF.html", flvOutFile + "\\" + Path.GetFileNameWithoutExtension(flvFile) + ".html");
                            string str_html = ParamLists.GetFileInfo(flvOutFile + "\\" + Path.GetFileNameWithoutExtension(flvFile) + ".html");
                            if (str_html.IndexOf("dradalorVtoF.swf") > 0)
                            {
                                str_html = str_html.Replace("dradalorVtoF", Path.GetFileNameWithoutExtension(flvFile));
                                ParamLists.WriteFile(flvOutFile + "\\" + Path.GetFileNameWithoutExtension(flvFile) + ".html", str_html);
                            }
                            if (str_html.IndexOf("100%") > 0)
                            {
                                int index = str_html.IndexOf("100%");
                                str_html = str_html.Remove(str_html.IndexOf("100%"), 4);
                                str_html = str_html.Insert(index, ParamLists.listConvertOption[curConvertFilePath].Width.ToString());
                                ParamLists.WriteFile(flvOutFile + "\\" + Path.GetFileNameWithoutExtension(flvFile) + ".html", str_html);
                            }
                            if (str_html.IndexOf("100%") > 0)
                            {
                                int index = str_html.IndexOf("100%");
                                str_html = str_html.Remove(index, 4);
                                str_html = str_html.Insert(index, ParamLists.listConvertOption[curConvertFilePath].Height.ToString());
                                ParamLists.WriteFile(flvOutFile + "\\" + Path.GetFileNameWithoutExtension(flvFile) + ".html", str_html);
                            }
                            if (str_html.IndexOf("#ffffff") > 0)
                            {
                                str_html = str_html.Replace("#ffffff", "#" + ParamLists.Get16ColorByRGB(playeroptions.BackgroundR.ToString(), playeroptions.BackgroundG.ToString(), playeroptions.BackgroundB.ToString()));
                                ParamLists.WriteFile(flvOutFile + "\\" + Path.GetFileNameWithoutExtension(flvFile) + ".html", str_html);
                            }
                        }

                        // swfobject.js is copied once per working folder.
                        if (File.Exists(Application.StartupPath + "\\templates\\PreviewData\\swfobject.js") && !File.Exists(flvOutFile + "\\swfobject.js"))
                        {
                            File.Copy(Application.StartupPath + "\\templates\\PreviewData\\swfobject.js", flvOutFile + "\\swfobject.js");
                        }

                        #region 生成SWF配套文件

                        LogManager.WriteLine("Copy files for flash palyer.", InfoType.INFO);

                        // Preloader skin: the first ten characters of the skin's file name are
                        // dropped to find the resource. If that resource exists it is copied in
                        // with a Preloader_ prefix; otherwise the Aircraft.swf resource is used,
                        // and the option then holds the path relative to the working folder.
                        if (playeroptions.PreloaderSkinPath != "")
                        {
                            string tmpStr = Path.GetFileName(playeroptions.PreloaderSkinPath);
                            tmpStr = tmpStr.Substring(10, tmpStr.Length - 10);
                            if (File.Exists(ParamLists.PreloaderPanelResoucePath + "\\" + tmpStr))
                            {
                                File.Copy(ParamLists.PreloaderPanelResoucePath + "\\" + tmpStr, flvOutFile + "\\asset\\skin\\Preloader_" + tmpStr);
                                playeroptions.PreloaderSkinPath = "asset\\skin\\Preloader_" + tmpStr;
                            }
                            else
                            {
                                File.Copy(ParamLists.PreloaderPanelResoucePath + "\\Aircraft.swf", flvOutFile + "\\asset\\skin\\Preloader_Aircraft.swf");
                                playeroptions.PreloaderSkinPath = "asset\\skin\\Preloader_Aircraft.swf";
                            }
                        }
                        // Effect skin: seven leading characters are dropped; when no matching
                        // resource exists, the effect is cleared instead of replaced.
                        if (playeroptions.EffectSkinPath != "")
                        {
                            string tmpStr = Path.GetFileName(playeroptions.EffectSkinPath);
                            tmpStr = tmpStr.Substring(7, tmpStr.Length - 7);
                            if (File.Exists(ParamLists.EffectPanelResoucePath + "\\" + Path.GetFileName(tmpStr)))
                            {
                                File.Copy(ParamLists.EffectPanelResoucePath + "\\" + Path.GetFileName(tmpStr), flvOutFile + "\\asset\\skin\\Effect_" + Path.GetFileNameWithoutExtension(tmpStr) + ".swf");
                                playeroptions.EffectSkinPath = "asset/skin/Effect_" + tmpStr;
                            }
                            else
                            {
                                playeroptions.EffectSkinPath = "";
                            }
                        }

                        // Player skin: seven leading characters are dropped. A missing resource
                        // falls back to Christmas.swf, and the option keeps only the file name,
                        // not the asset\skin path.
                        if (playeroptions.PlayerSkinPath != "")
                        {
                            string tmpStr = Path.GetFileName(playeroptions.PlayerSkinPath);
                            tmpStr = tmpStr.Substring(7, tmpStr.Length - 7);
                            if (File.Exists(ParamLists.PlayerPanelResoucePath + "\\" + Path.GetFileName(tmpStr)))
                            {
                                File.Copy(ParamLists.PlayerPanelResoucePath + "\\" + Path.GetFileName(tmpStr), flvOutFile + "\\asset\\skin\\Player_" + Path.GetFileNameWithoutExtension(tmpStr) + ".swf");
                                playeroptions.PlayerSkinPath = "Player_" + tmpStr;
                            }
                            else
                            {
                                File.Copy(ParamLists.PlayerPanelResoucePath + "\\Christmas.swf", flvOutFile + "\\asset\\skin\\Player_Christmas.swf");
                                playeroptions.PlayerSkinPath = "Player_Christmas.swf";
                            }
                        }

                        #endregion

                        playeroptions.WaterURL = ReleaseInfo.ProductPage;

                        // Both the player and its preview window take the entry's conversion size.
                        playeroptions.Preview_window_height = ParamLists.listConvertOption[curConvertFilePath].Height;
                        playeroptions.Height = playeroptions.Preview_window_height;
                        playeroptions.Preview_window_width = ParamLists.listConvertOption[curConvertFilePath].Width;
                        playeroptions.Width = playeroptions.Preview_window_width;

                        Marshal.StructureToPtr(playeroptions, groupoptions.PlayerOption, false);
                        Marshal.StructureToPtr(opts, groupoptions.GenerateOption, false);

                        // The generator writes defalut.swf in the working folder; on success it is
                        // moved to the output folder as curConvertName.swf.
                        string assignSWF = curConvertName + ".swf";
                        groupoptions.OutputFilename = flvOutFile + "\\defalut.swf";
                        groupoptions.RegisterType = ParamLists.IsRegist;
                        groupoptions.isPreview = 0;

                        // The group option reaches the generator through this layout, whose
                        // OutputFilename is a fixed 1024-byte buffer holding the UTF-8 name, with
                        // the remaining bytes left at zero. A name whose UTF-8 form exceeds 1024
                        // bytes makes the copy loop throw, which ends the batch in the catch.
                        LastFPMUIGroupOption last = new LastFPMUIGroupOption();
                        last.GenerateOption = groupoptions.GenerateOption;
                        last.isPreview = groupoptions.isPreview;
                        last.mediaNum = groupoptions.mediaNum;
                        last.MediaOptions = groupoptions.MediaOptions;
                        last.PlayerOption = groupoptions.PlayerOption; 
                        last.RegisterType = groupoptions.RegisterType;
                        byte[] tempByte = new byte[1024];
                        byte[] tempByte2=ParamLists.SetStringToUTF8(groupoptions.OutputFilename);
                        for (int i = 0; i < tempByte2.Length; i++)
                        {
                            tempByte[i] = tempByte2[i];
                        }
                        last.OutputFilename = tempByte;
                        // Overwrites the native group option that GetgenerateFLVPlayer reads next.
                        if (ParamLists.listConvertGroupOptionIntptr.ContainsKey(curConvertFilePath))
                        {
                            Marshal.StructureToPtr(last, ParamLists.listConvertGroupOptionIntptr[curConvertFilePath], false);
                        }
                        if (!this.isCanConvert)
                        {
                            return;
                        }
                        //生成Player
                        ret = PublicUntility.ffPlayer.NativeMethods.GetgenerateFLVPlayer(ParamLists.listConvertGroupOptionIntptr[curConvertFilePath]);
                        // ret now holds the generator's result, and it decides between the success
                        // and error branches below.
                        LogManager.WriteLine("Convert swf end, result=" + ret, InfoType.INFO);

                        // On stop, the saved original ad paths are written back before returning,
                        // in the same way as the restore loop after a normal run.
                        if (this.isStop)
                        {
                            this.isCanConvert = true;
                            this.isStop = false;
                            // Walks the media options up to the first zero pointer.
                            for(int i=0;i<groupoptions.MediaOptions.Length;i++)
                            {
                                if (groupoptions.MediaOptions[i] == IntPtr.Zero)
                                {
                                    break;
                                }
                                FPMUIMediaOption mediaOption = (FPMUIMediaOption)Marshal.PtrToStructure(groupoptions.MediaOptions[i], typeof(FPMUIMediaOption));
                                IntPtr insertAdOptionsU = IntPtr.Zero; //上面 广告
                                IntPtr insertAdOptionsD = IntPtr.Zero; //下面 广告
                                IntPtr overlayOptionsPtr = IntPtr.Zero;
                                // Insert ad paths are restored only for swfType 1; overlay paths
                                // are restored for every type.
                                if (opts.swfType == 1)
                                {
                                    Dictionary<IntPtr, FPMUIInsertAdOption> inserttypeU = ParamLists.GetInsertOptionList(mediaOption.InsertAdOptions, out insertAdOptionsU, out insertAdOptionsD);
                                    if (insertAdOptionsU != IntPtr.Zero)
                                    {
                                        FPMUIInsertAdOption insertAdOptionss = inserttypeU[insertAdOptionsU];
                                        if (fontPath.Length >= i)
                                        {
                                            insertAdOptionss.FilePath = fontPath[i];
                                            Marshal.StructureToPtr(insertAdOptionss, insertAdOptionsU, false);
                                        }
                                    }

                                    if (insertAdOptionsD != IntPtr.Zero)
                                    {
                                        FPMUIInsertAdOption insertAdOptionsD2 = inserttypeU[insertAdOptionsD];
                                        if (middlePath.Length >= i)
                                        {
                                            insertAdOptionsD2.FilePath = middlePath[i];
                                            Marshal.StructureToPtr(insertAdOptionsD2, insertAdOptionsD, false);
                                        }
                                    }
                                }
                                Dictionary<IntPtr, FPMUIOverlayADOption> overtypeU = ParamLists.GetOverlayAdOptionDic(mediaOption.OverlayAdOptions, out overlayOptionsPtr);
                                if (overlayOptionsPtr != IntPtr.Zero)
                                {
                                    FPMUIOverlayADOption overlayOptions = overtypeU[overlayOptionsPtr];
                                    if (basePath.Length >= i)
                                    {
                                        overlayOptions.FilePath = basePath[i];
                                        Marshal.StructureToPtr(overlayOptions, overlayOptionsPtr, false);
                                    }
                                }
                            }
                            return;
                        }
                        else if (ret == 0)
                        {
                            // Success: the selected outputs are copied from the working folder
                            // into OutPutSwfPath according to the generate flags.
                            LogManager.WriteLine("Copy files to output folder.", InfoType.INFO);
                            if (!Directory.Exists(OutPutSwfPath))
                            {
                                Directory.CreateDirectory(OutPutSwfPath);
                            }

                            LogManager.WriteLine("Copy files to output folder, flv.", InfoType.INFO);

                            // With isGenerateFLV set to 1, Slides copies one FLV per video and the
                            // other modes copy the single flvFile under thumFileName; existing
                            // files are overwritten.
                            if (opts.isGenerateFLV == 1)
                            {
                                if (ParamLists.video_State == Video_State.Slides)
                                {
                                    for (int i = 0; i < listVideoItem.Count; i++)
                                    {
                                        string flvcopyName = Path.GetFileNameWithoutExtension(this.listVideoItem[i].ItemConfigInfo.MediaItemInfo.FileName);
                                        File.Copy(flvOutFile + "\\" + this.listVideoItem[i].VideoOutName + ".flv", OutPutSwfPath + "\\" + this.listVideoItem[i].VideoOutName + ".flv", true);
                                    }
                                }
                                else
                                {
                                    File.Copy(flvFile, OutPutSwfPath + "\\" + thumFileName + ".flv", true);
                                }
                            }

                            LogManager.WriteLine("Copy files to output folder, jpg.", InfoType.INFO);

                            // The JPG thumbnails written by ConvertFLV are copied in the same way.
                            if (opts.isGenerateThumbnail == 1)
                            {
                                if (ParamLists.video_State == Video_State.Slides)
                                {
                                    for (int i = 0; i < listVideoItem.Count; i++)
                                    {
                                        string flvcopyName = Path.GetFileNameWithoutExtension(this.listVideoItem[i].ItemConfigInfo.MediaItemInfo.FileName);
                                        File.Copy(flvOutFile + "\\" + this.listVideoItem[i].VideoOutName + ".jpg", OutPutSwfPath + "\\" + this.listVideoItem[i].VideoOutName + ".jpg", true);
                                    }
                                }
                                else
                                {
                                    File.Copy(flvOutFile + "\\" + thumFileName + ".jpg", OutPutSwfPath + "\\" + thumFileName + ".jpg", true);
                                }
                            }

                            LogManager.WriteLine("Copy files to output folder, js.", InfoType.INFO);
                            // The SWF is moved, not copied, so it leaves the working folder. HTML
                            // and swfobject.js follow when isGenerateHTML is 1, and swfType 2 also
                            // takes cfg.xml, medialist.xml and the asset tree.
                            if (opts.isGenerateSWF == 1)
                            {
                                if (File.Exists(groupoptions.OutputFilename))
                                {
                                    File.Move(groupoptions.OutputFilename, OutPutSwfPath + "\\" + assignSWF);
                                }
                                if (opts.isGenerateHTML == 1)
                                {
                                    File.Copy(flvOutFile + "\\" + Path.GetFileNameWithoutExtension(flvFile) + ".html", OutPutSwfPath + "\\" + thumFileName + ".html", true);
                                    File.Copy(flvOutFile + "\\swfobject.js", OutPutSwfPath + "\\swfobject.js", true);
                                }
                                if (opts.swfType == 2)
                                {
                                    File.Copy(flvOutFile + "\\cfg.xml", OutPutSwfPath + "\\cfg.xml", true);
                                    File.Copy(flvOutFile + "\\medialist.xml", OutPutSwfPath + "\\medialist.xml", true);
                                    DirectoryInfo sourceasset = new DirectoryInfo(flvOutFile + "\\asset");
                                    DirectoryInfo targetasset = new DirectoryInfo(OutPutSwfPath + "\\asset");
                                    ParamLists.CopyDirectory(sourceasset, targetasset);
                                }
                            }

                            LogManager.WriteLine("Copy files to output folder, bmp.", InfoType.INFO);

                            // .bmp files are removed from the output folder; the extension test
                            // ignores case.
                            DirectoryInfo dirinfo = new DirectoryInfo(OutPutSwfPath);
                            FileInfo[] fileinfo = dirinfo.GetFiles();
                            foreach (FileInfo file in fileinfo)
                            {
                                if (file.Extension.ToLower() == ".bmp")
                                {
                                    file.Delete();
                                }
                            }
                            ChangeDataState(curConvertName, ConvertState.Finish.ToString());

                        }
                        else
                        {
                            // Generation failed: the entry is logged, listed in ErrorMessage and
                            // marked Error.
                            LogManager.WriteLineError("Failed to generate FLV Player, recode=" + ret + ".");
                            ErrorMessage.Add(Path.GetFileNameWithoutExtension(curConvertFilePath));
                            ChangeDataState(curConvertName, ConvertState.Error.ToString());
                        }
                        // Writes the original ad file paths saved in fontPath, middlePath and
                        // basePath back into the native ad options, replacing the bare .jpg names
                        // used for output, so the group options point at the source pictures
                        // again.
                        for (int i = 0; i < groupoptions.MediaOptions.Length;i++ )
                        {
                            if (groupoptions.MediaOptions[i] == IntPtr.Zero)
                            {
                                break;
                            } 
                            FPMUIMediaOption mediaOption = (FPMUIMediaOption)Marshal.PtrToStructure(groupoptions.MediaOptions[i], typeof(FPMUIMediaOption));
                            IntPtr insertAdOptionsU = IntPtr.Zero; //上面 广告
                            IntPtr insertAdOptionsD = IntPtr.Zero; //下面 广告
                            IntPtr overlayOptionsPtr = IntPtr.Zero;
                            if (opts.swfType == 1)
                            {
                                Dictionary<IntPtr, FPMUIInsertAdOption> inserttypeU = ParamLists.GetInsertOptionList(mediaOption.InsertAdOptions, out insertAdOptionsU, out insertAdOptionsD);
                                if (insertAdOptionsU != IntPtr.Zero)
                                {
                                    FPMUIInsertAdOption insertAdOptionss = inserttypeU[insertAdOptionsU];
                                    if (fontPath.Length >= i)
                                    {
                                        insertAdOptionss.FilePath = fontPath[i];
                                        Marshal.StructureToPtr(insertAdOptionss, insertAdOptionsU, false);
                                    }
                                }

                                if (insertAdOptionsD != IntPtr.Zero)
                                {
                                    FPMUIInsertAdOption insertAdOptionsD2 = inserttypeU[insertAdOptionsD];
                                    if (middlePath.Length >= i)
                                    {
                                        insertAdOptionsD2.FilePath = middlePath[i];
                                        Marshal.StructureToPtr(insertAdOptionsD2, insertAdOptionsD, false);
                                    }
                                }
                            }
                            Dictionary<IntPtr, FPMUIOverlayADOption> overtypeU = ParamLists.GetOverlayAdOptionDic(mediaOption.OverlayAdOptions, out overlayOptionsPtr);
                            if (overlayOptionsPtr != IntPtr.Zero)
                            {
                                FPMUIOverlayADOption overlayOptions = overtypeU[overlayOptionsPtr];
                                if (basePath.Length >= i)
                                {
                                    overlayOptions.FilePath = basePath[i];
                                    Marshal.StructureToPtr(overlayOptions, overlayOptionsPtr, false);
                                }
                            }
                        }
        
                        
                        #endregion
                    }
                    else
                    {
                        // Conversion failed or a source file was missing: the entry is marked
                        // Error and listed, and the player stage is skipped.
                        ChangeDataState(curConvertName, ConvertState.Error.ToString());
                        ErrorMessage.Add(Path.GetFileNameWithoutExtension(curConvertFilePath));
                        continue;
                    }
                    this.curConvertIndex++;
                }

                LogManager.WriteLine("Finish to convert.", InfoType.INFO);

                // Reached only when the loop completes; cancellation and the early returns skip
                // it.
                FinishAction();
            
            }
            catch (Exception ex)
            {
                // Any exception ends the batch: it is logged with its stack trace and shown in an
                // error box from the worker thread, and FinishAction is not called, so the window
                // stays open.
                LogManager.WriteLineError("Failed to convert, error:\n" + ex.Message + "\nStackTrace:\n" + ex.StackTrace + ".");
                MsgBox.Show("Error", "\n\r\n\r\nConvert failed,please close program and try again, error:\n" + ex.Message, ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
            }

        }

        /// <summary>
        /// 生成视频
        /// </summary>
        private int ConvertFLV(IntPtr mediaItems, int count, IntPtr convertOption, IntPtr hRendParent, int C_rendWidth, int C_rendHeight, IntPtr hMsg, int index, string thumbailPath)
        {
            // Starts the native conversion. When it accepts the job (0), the worker blocks in 10
            // ms sleeps until DefWndProc reports the end message. A throwing native call is logged
            // and leaves the result at -1, so no wait happens.
            int retCode = -1;
            try
            {
                retCode = NativeMethods.StartConvert(mediaItems, count, convertOption, hRendParent, C_rendWidth, C_rendHeight, hMsg);
            }
            catch (Exception ex)
            {
                LogManager.WriteLineError("Failed to convert flv, error:\n" + ex.Message);
            }
            if (retCode == 0)
            {
                while (!this.isConvertSuccess)
                {
                    System.Threading.Thread.Sleep(10);
                }
                this.isConvertSuccess = false;

                // After the wait, the first segment's thumbnail is re-saved as JPEG beside
                // thumbailPath under its base name, so work\clip.bmp yields a JPEG named clip in
                // work; this is skipped when the thumbnail file is absent.
                if (this.converterItemsInfo.Length > 0 && File.Exists(this.converterItemsInfo[index][0].Info.m_Thumbnail))
                {
                    ParamLists.ResetPicture(this.converterItemsInfo[index][0].Info.m_Thumbnail, Path.GetDirectoryName(thumbailPath), ImageFormat.Jpeg, Path.GetFileNameWithoutExtension(thumbailPath));
                }
            }
            return retCode;
        }

        /// <summary>
        /// Signature ChangeDataState uses to re-post itself through BeginInvoke.
        /// </summary>
        private delegate void DelegChangeDataState(string FilePath, string state);


        /// <summary>
        /// Called by the worker after the last entry. The body needs the window thread, so a call
        /// from the worker re-enters through Invoke and waits for it to finish.
        /// </summary>
        private void FinishAction()
        {
            if (this.InvokeRequired)
            {
                // the message boxes and the closing run on the window's thread
                this.Invoke(new MethodInvoker(FinishAction));
                return;
            }
            // A speed of 0 stops the marquee animation.
            this.Convert_ProgressBar.MarqueeAnimationSpeed = 0;
            // Result boxes are shown only when shutdown is not selected.
            if (!this.ShutDown_CheckBox.Checked)
            {
                if (ErrorMessage.Count <= 0)
                {
                    MsgBox.Show("Information", "\r\n\r\n\r\n\r\nConvert successfully.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Information);
                }
                else
                {
                    string strMsg = "File conversion failed.\n";
                    strMsg = GetMessageByError(ErrorMessage, strMsg);
                    MsgBox.Show("Warning", strMsg, ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Warning);
                    LogManager.WriteLineError("Failed to convert, " + strMsg);
                }
            }
            if (this.OpenFolder_CheckBox.Checked)
            {
                // The folder path is stripped of trailing backslashes and quoted before it is
                // passed to explorer.
                Process.Start("explorer.exe", "\"" + ParamLists.ConvertPath.TrimEnd('\\') + "\"");
            }
            if (this.ShutDown_CheckBox.Checked)
            {
                // Shutdown runs through a hidden cmd.exe with redirected input; the command
                // written to it shuts Windows down at once.
                Process shutDown = new Process();
                shutDown.StartInfo.FileName = "cmd.exe";
                shutDown.StartInfo.RedirectStandardInput = true;
                shutDown.StartInfo.RedirectStandardOutput = true;
                shutDown.StartInfo.RedirectStandardError = true;
                shutDown.StartInfo.UseShellExecute = false;
                shutDown.StartInfo.CreateNoWindow = true;
                shutDown.Start();
                shutDown.StandardInput.WriteLine("shutdown -s -t 0");
            }
            // Closing the form ends the window after the batch.
            this.Close();
        }

        /// <summary>
        /// 取得生成时出错的时候的文件列表
        /// </summary>
        private string GetMessageByError(List<string> list, string Message)
        {
            // Appends each name on its own line, cutting names of 45 characters or more to their
            // first 45 plus four dots: a 50-character name keeps 45, and a name of exactly 45 also
            // gets the dots.
            string tmp = Message;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Length < 45)
                {
                    tmp += list[i].ToString() + "\n\r";
                }
                else
                {
                    tmp += list[i].Substring(0, 45) + "....\n\r";
                }
            }
            return tmp;
        }

        /// <summary>
        /// Receives messages that were not handled earlier in the chain; the converter's end
        /// message sets the handshake flag that ConvertFLV waits on, and every message still goes
        /// on to the base.
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case MSG_CONVERTER_END:
                    this.isConvertSuccess = true;
                    break;
            }
            base.DefWndProc(ref m);
        }

        /// <summary>
        /// 创建转换参数指针
        /// </summary>
        private IntPtr GetOptionPtr(string filePath, string OutputFilePath, string flvName)
        {
            // Starts from the option stored for filePath, or from defaults when none is stored,
            // then forces FLV output with audio and video on, a 1:1 aspect and 16-bit samples. The
            // returned block comes from AllocHGlobal and holds cbSize bytes.
            ConvertOption covOtion = new ConvertOption();
            if (ParamLists.listConvertOption.ContainsKey(filePath))
            {
                covOtion = ParamLists.listConvertOption[filePath];
            }
            // The extension of flvName is replaced, so a Slides video gives
            // folder\VideoOutName.flv and a common entry gives folder\curConvertName.flv.
            covOtion.outfile = OutputFilePath + "\\" + Path.GetFileNameWithoutExtension(flvName) + ".flv";
            covOtion.format = "flv";
            covOtion.device = 0;
            covOtion.audio_disable = 0;
            covOtion.video_disable = 0;
            covOtion.aspect_height = 1;
            covOtion.aspect_width = 1;
            covOtion.audio_sample_bits = 16;
            // cbSize sizes the native block allocated below.
            covOtion.cbSize = Marshal.SizeOf(covOtion);

            if (ParamLists.IsRegist == 1)
            {
                covOtion.logofile = Application.StartupPath + "\\watermark.png";
            }
            // unregistered mirrors ParamLists.IsRegist.
            covOtion.unregistered = ParamLists.IsRegist;
            covOtion.unregistered = ParamLists.IsRegist;
            covOtion.logofile = Application.StartupPath + "\\watermark.png";

            IntPtr covOtionPtr = Marshal.AllocHGlobal(covOtion.cbSize);
            Marshal.StructureToPtr(covOtion, covOtionPtr, false);

            return covOtionPtr;
        }

        /// <summary>
        /// 得创建转换媒体信息指针
        /// </summary>
        private IntPtr GetMediaItemsPtr(MediaItem[] mediaInfoArr, ConvertOption currConvertOption, ref int mediaCount)
        {
            // Packs the segments whose files exist into one native block, one after another, and
            // resets totalVideoTime to their summed length. Each missing file is skipped and
            // lowers mediaCount by one: with three segments and the second missing, segments 0 and
            // 2 fill slots 0 and 1 and mediaCount is 2. The block is sized for all segments, so
            // the space at its end goes unused.
            int index = 0;
            mediaCount = mediaInfoArr.Length;
            int eachMediaInfoSize = Marshal.SizeOf(typeof(MediaItem)) * mediaInfoArr.Length;
            IntPtr mediaItemInfo = Marshal.AllocHGlobal(eachMediaInfoSize);
            totalVideoTime = 0;

            for (int i = 0; i < mediaInfoArr.Length; i++)
            {
                if (!File.Exists(mediaInfoArr[i].FileName))
                {
                    mediaCount = mediaCount - 1;
                    continue;
                }
                // Slots are placed by each item's Cbsize while the block is sized by
                // Marshal.SizeOf, so the two must agree.
                IntPtr curPos = new IntPtr((long)mediaItemInfo + (mediaInfoArr[i].Cbsize) * index);
                totalVideoTime += mediaInfoArr[i].MediaEndPos - mediaInfoArr[i].MediaStartPos;
                Marshal.StructureToPtr(mediaInfoArr[i], curPos, false);
                index++;
            }
            return mediaItemInfo;
        }

        /// <summary>
        /// 创建转换媒体信息指针(幻灯片)
        /// </summary>
        private IntPtr GetMediaItemsPtr(MediaItem[][] mediaInfoArr, ConvertOption currConvertOption, ref int mediaCount)
        {
            // Packs the segments of every video into one native block in order, dropping missing
            // files, and stops once the summed length reaches a cap derived from the frame rate.
            // The sum continues from whatever value totalVideoTime already holds.
            int totalSize = 0;
            IntPtr mediaItemInfo = IntPtr.Zero;
            int eachMediaInfoSize = Marshal.SizeOf(typeof(MediaItem));
            for (int i = 0; i < mediaInfoArr.Length; i++)
            {
                totalSize += eachMediaInfoSize * mediaInfoArr[i].Length;
            }

            // Integer arithmetic: frame_den 25 over frame_num 1 gives 16000 / 25 = 640 and a cap
            // of 640,000,000, while 30000 over 1001 gives 29, 16000 / 29 = 551, and a cap of
            // 551,000,000.
            long upTime = (16000 / (currConvertOption.frame_den / currConvertOption.frame_num)) * 1000000L;

            mediaItemInfo = Marshal.AllocHGlobal(totalSize);
            int sum = 0;
            for (int i = 0; i < mediaInfoArr.Length; i++)
            {
                for (int j = 0; j < mediaInfoArr[i].Length; j++)
                {
                    if (!File.Exists(mediaInfoArr[i][j].FileName))
                    {
                        continue;
                    }
                    // Only a video's first segment keeps its fade-in and only its last keeps its
                    // fade-out; j counts skipped files too.
                    if (j != 0)
                    {
                        mediaInfoArr[i][j].FadeIn_length = 0;
                        mediaInfoArr[i][j].Video_FadeIn_len = 0;
                    }
                    if (j != mediaInfoArr[i].Length - 1)
                    {
                        mediaInfoArr[i][j].FadeOut_length = 0;
                        mediaInfoArr[i][j].Video_FadeOut_len = 0;
                    }
                    IntPtr curPos = new IntPtr((long)mediaItemInfo + (mediaInfoArr[i][j].Cbsize) * sum);
                    totalVideoTime += mediaInfoArr[i][j].MediaEndPos - mediaInfoArr[i][j].MediaStartPos;
                    // A segment that would reach the cap is cut to fill exactly the remainder:
                    // with 600,000,000 summed and a 60,000,000 segment against a 640,000,000 cap,
                    // its end moves to start + 40,000,000 and the total becomes the cap. That
                    // segment is the last one written.
                    if (totalVideoTime >= upTime)
                    {
                        totalVideoTime -= mediaInfoArr[i][j].MediaEndPos - mediaInfoArr[i][j].MediaStartPos;
                        long c = upTime - totalVideoTime;
                        mediaInfoArr[i][j].MediaEndPos = mediaInfoArr[i][j].MediaStartPos + c;
                        totalVideoTime += c;
                        Marshal.StructureToPtr(mediaInfoArr[i][j], curPos, false);
                        sum++;
                        break;
                    }

                    Marshal.StructureToPtr(mediaInfoArr[i][j], curPos, false);
                    sum++;
                }
                // Stops the outer loop as well once the cap is reached.
                if (totalVideoTime >= upTime)
                    break;
            }
            mediaCount = sum;
            // Records the merged length under the Merge name; Add throws if that key is already in
            // listVideoTime.
            listVideoTime.Add(Video_State.Merge.ToString(), totalVideoTime);
            return mediaItemInfo;
        }
        
        /// <summary>
        /// 获取转换信息和转换选项
        /// </summary>
        private void GetMediaOptionInfo(ref MediaItem[][] converterItemsInfo, ref ConvertOption[] converterItemsOption)
        {
            // In every mode but Simple, one segment array is built per listVideoItem entry; in
            // Simple mode one per ParamLists.listConvertItem entry, sized by totalConvertCount.
            // converterItemsOption is only allocated, with default values.
            int index = 0;
            if (ParamLists.video_State != Video_State.Simple)
            {
                converterItemsInfo = new MediaItem[this.listVideoItem.Count][];
                foreach (PlayListItem pltem in this.listVideoItem)
                {
                    converterItemsInfo[index++] = GetMediaItemInfoByListItems(pltem);
                    // Stops once the array is full.
                    if (index >= this.listVideoItem.Count)
                    {
                        break;
                    }
                }
                converterItemsOption = new ConvertOption[this.listVideoItem.Count];
            }
            else
            {
                converterItemsInfo = new MediaItem[this.totalConvertCount][];
                foreach (PlayListItem pltem in ParamLists.listConvertItem)
                {
                    converterItemsInfo[index++] = GetMediaItemInfoByListItems(pltem);
                    if (index >= ParamLists.listConvertItem.Count)
                    {
                        break;
                    }
                }
                converterItemsOption = new ConvertOption[this.totalConvertCount];
            }
        }

        /// <summary>
        /// 根据组合媒体信息返回相应的媒体文件信息
        /// </summary>
        /// <param name="pli">组合媒体信息</param>
        /// <returns>相应播放媒体信息集</returns>
        private MediaItem[] GetMediaItemInfoByListItems(PlayListItem pli)
        {
            // Expands a list item into one segment per timespan, all from the same file; without
            // timespans the item's whole media is one segment. Only the first segment keeps its
            // fade-in and only the last keeps its fade-out, so three timespans give fade-in on
            // segment 0 and fade-out on segment 2.
            MediaItem[] items = null;
            if (pli.MediaTimespans != null && pli.MediaTimespans.Count > 0)
            {
                items = new MediaItem[pli.MediaTimespans.Count];
                int index = 0;
                foreach (VideoTimespan vt in pli.MediaTimespans)
                {
                    MediaItem mi = pli.ItemConfigInfo.MediaItemInfo;
                    mi.MediaStartPos = vt.StartTime;
                    mi.MediaEndPos = vt.EndTime;
                    mi.FileName = pli.ItemConfigInfo.MediaItemInfo.FileName;
                    if (index != 0)
                    {
                        mi.FadeIn_length = 0;
                    }
                    if (index != pli.MediaTimespans.Count - 1)
                    {
                        mi.FadeOut_length = 0;
                    }
                    items[index] = mi;
                    index++;
                }
            }
            else
            {
                items = new MediaItem[] { pli.ItemConfigInfo.MediaItemInfo };
            }
            return items;
        }

        /// <summary>
        /// From the worker it re-posts itself to the window thread with BeginInvoke and returns at
        /// once, so the worker never waits on the window. On the window thread it updates the first
        /// dtList row whose FilesName matches, with single quotes doubled for the Select filter, so
        /// a'b becomes 'a''b'. No match leaves the table unchanged, and any exception is swallowed.
        /// </summary>
        private void ChangeDataState(string FilePath, string state)
        {
            try
            {
                if (Thread.CurrentThread == this.serviceConvertThread)
                {
                    // the grid shows dtList: it changes on the window's thread
                    this.BeginInvoke(new DelegChangeDataState(ChangeDataState), FilePath, state);
                    return;
                }
                DataRow[] rows = this.dsData.Tables["dtList"].Select("FilesName='" + (FilePath ?? "").Replace("'", "''") + "'");
                if (rows.Length != 0)
                {
                    rows[0].BeginEdit();
                    rows[0]["ConvertState"] = state;
                    rows[0].EndEdit();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repaints the image column from each dtList row's state string, matching grid rows on the
        /// bound file name, so all rows sharing a name get the same image. Any exception, such as a
        /// null cell value, is ignored.
        /// </summary>
        private void dataGridViewC1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                if (this.dsData.Tables["dtList"].Rows.Count == 0)
                {
                    return;
                }
                foreach (DataRow dr in this.dsData.Tables["dtList"].Rows)
                {
                    if (dr["ConvertState"].ToString().Equals(ConvertState.Wait.ToString()))
                    {
                        foreach (DataGridViewRow dw in this.dataGridViewC.Rows)
                        {
                            if (dw.Cells["colFileName"].Value.ToString().Equals(dr["FilesName"]))
                            {
                                dw.Cells["colImageState"].Value = waitIng;
                            }
                        }
                    }
                    else if (dr["ConvertState"].ToString().Equals(ConvertState.Ing.ToString()))
                    {
                        foreach (DataGridViewRow dw in this.dataGridViewC.Rows)
                        {
                            if (dw.Cells["colFileName"].Value.ToString().Equals(dr["FilesName"]))
                            {
                                dw.Cells["colImageState"].Value = convertIng;
                            }
                        }
                    }
                    else if (dr["ConvertState"].ToString().Equals(ConvertState.Finish.ToString()))
                    {
                        foreach (DataGridViewRow dw in this.dataGridViewC.Rows)
                        {
                            if (dw.Cells["colFileName"].Value.ToString().Equals(dr["FilesName"]))
                            {
                                dw.Cells["colImageState"].Value = success;
                            }
                        }
                    }
                    else if (dr["ConvertState"].ToString().Equals(ConvertState.Error.ToString()))
                    {
                        foreach (DataGridViewRow dw in this.dataGridViewC.Rows)
                        {
                            if (dw.Cells["colFileName"].Value.ToString().Equals(dr["FilesName"]))
                            {
                                dw.Cells["colImageState"].Value = fail;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Reparents the controls onto pic_main; the designer adds them to the form itself.
        /// </summary>
        private void SetControlParent()
        {
            this.Min_IB.Parent = this.pic_main;
            this.Close_IB.Parent = this.pic_main;

            this.dataGridViewC.Parent = this.pic_main;
            this.OpenFolder_CheckBox.Parent = this.pic_main;
            this.ShutDown_CheckBox.Parent = this.pic_main;
            this.Cancel_IB.Parent = this.pic_main;
            this.Title_Label.Parent = this.pic_main;
            this.CloseIB.Parent = this.pic_main;

        }

        #region form events

        /// <summary>
        /// Offset of the pointer within the title label at the left-button press; Label_MouseMove
        /// moves the form by the change from it, so a press at X 10 followed by a move to X 25
        /// makes Left grow by 15.
        /// </summary>
        private int startX;
        private int StartY;
        private void Label_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.startX = e.X;
                this.StartY = e.Y;
            }
        }

        private void Label_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.Left += (e.X - this.startX);
                this.Top += e.Y - this.StartY;
            }
        }
        
        /// <summary>
        /// Both Cancel_IB and Close_IB use this handler. Unless conversion has finished, it stops
        /// the worker at its next isCanConvert check; it then asks the native side to abort the
        /// running video, swaps the buttons and closes the window.
        /// </summary>
        private void Close_IB_Click(object sender, EventArgs e)
        {
            if (!this.isConvertFinish)
            {
                this.isCanConvert = false;
            }
            NativeMethods.AbortVideo();
            this.Cancel_IB.Visible=false;
            this.CloseIB.Visible = true;
            this.Close();
        }

        private void CloseIB_Click(object sender, EventArgs e)
        {

        }
        #endregion form events

    }
}
