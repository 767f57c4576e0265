/*
 * Holds process-wide settings, file locations and helper routines for a media playback and
 * conversion front end built on a native player. Static fields carry the current output and
 * encoding choices, group options and folder paths; most paths are built once, when the class is
 * first used, from the startup folder, the user's documents or pictures folder and
 * ReleaseInfo.ProductName. The playback helpers share one unmanaged array of MediaItem structures
 * and its count. PlayVideo packs items into that array and hands it to the native player, and
 * getItem, SetPlayStyle and SetVideoTransitionStyle then read or rewrite its slots, so they act on
 * whatever PlayVideo last packed. Other helpers walk native linked lists of ad options, write a
 * medialist.xml playlist, cut skin images into per-state bitmaps, copy player resources and format
 * sizes and times for display.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static PublicUntility.ffPlayer;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Collections;
using System.Security.Cryptography;
using LORMETO.Controls;
using CustControls;
using ProjectInfoManager;
namespace PublicUntility
{
    /// <summary>
    /// Static only, so each field below is a single value shared by the whole process and holds
    /// whatever its last writer stored.
    /// </summary>
    public static class ParamLists
    {
        #region ProductFormat object structure
        /// <summary>
        /// ALL is the first member, so its value is 0 and it is what productFormatInfo holds until
        /// something assigns it.
        /// </summary>
        public enum ProductFormat
        {
            /// <summary>
            /// Default Value
            /// </summary>
            ALL,
            /// <summary>
            /// AVCHD HD Video * .MTS
            /// </summary>
            AVCHD,
            /// <summary>
            /// Audio Video Interleaved (AVI) Video * .avi
            /// </summary>
            AVI,
            /// <summary>
            /// Flash Video File * .flv
            /// </summary>
            FLV,
            /// <summary>
            /// Digital Video (MOD) Video * .mod
            /// </summary>
            MOD,
            /// <summary>
            /// QuickTime File Format * .mov
            /// </summary>
            MOV,
            /// <summary>
            /// MPEG-4 Video File * .mp4
            /// </summary>
            MP4,
            /// <summary>
            /// MPEG-Video * .mpg
            /// </summary>
            MPG,
            /// <summary>
            /// MPEG 2 Transport Stream * .mts
            /// </summary>
            MTS,
            /// <summary>
            /// Windows Media Video * .wmv
            /// </summary>
            WMV,
            /// <summary>
            /// YouTube video format
            /// </summary>
            YouTube,

        }

        /// <summary>
        /// Product output format, you can merge files of the same type
        /// </summary>
        public static ProductFormat productFormatInfo;
        #endregion
        #region => Product cost information
        /// <summary>
        /// Serial Number
        /// </summary>
        /// <remarks>
        /// 0: version 1: the edition 2: Europe - 3: Entertainment - 4:Player
        /// </remarks>
        public static int IsRegist=0;      
        /// <summary>
        /// Starts as false; nothing in this class changes it.
        /// </summary>
        public static bool IsFree = false;//Check whether to free
        #endregion
        #region => Structure of the video and sound of Information
        /// <summary>
        /// Fixed when the class is first used, from the folder of the running executable, and not
        /// recomputed afterwards.
        /// </summary>
        public static string ProMainXMLPath = Application.StartupPath + "\\profile";
        /// <summary>
        /// Video resolution
        /// </summary>
        public static string VideoResolution;
        /// <summary>
        /// The video frame rate
        /// </summary>
        public static string VideoFrameRate;
        /// <summary>
        /// Video encoding format
        /// </summary>
        public static string VideoEncoder;     
        /// <summary>
        /// Video bit rate
        /// </summary>
        public static string VideoBitRate;
        /// <summary>
        /// Sampling Rates
        /// </summary>
        public static string AudioSampleRate;
        /// <summary>
        /// Sound channels
        /// </summary>
        public static string AudioChannel;      
        /// <summary>
        /// The audiocoding format
        /// </summary>
        public static string AudioEncoder;
        /// <summary>
        /// The video of bit rate
        /// </summary>
        public static string AudioBitRate;
        /// <summary>
        /// 是否关闭视频输出
        /// </summary>
        public static int videodisable = 0;
        /// <summary>
        /// Whether to close the voice output
        /// </summary>
        public static int audio_disable = 0;
        #endregion
        #region => Image capture information
        /// <summary>
        /// Acquisition equipment
        /// </summary>
        public static int device;
        /// <summary>
        /// File Format
        /// </summary>
        public static string Format;
        /// <summary>
        /// File Extensions
        /// </summary>
        public static string ExtName;
        #endregion
        #region => audio split introduced
        /// <summary>
        /// The source file
        /// </summary>
        public static string audio_source_file;
        #endregion        
        #region => Current group option
        /// <summary>
        /// These current-group fields start empty: null strings, a zero pointer and zero counters
        /// until a caller fills them.
        /// </summary>
        public static string Video_FrameRateType;
        public static FPMUIGroupOption CurrentUsedGroupOption;
        /// <summary>
        /// An unmanaged pointer kept next to the managed group option; it is IntPtr.Zero until
        /// assigned.
        /// </summary>
        public static IntPtr CurrUsedPtrGroupOptionPtr;
        public static MediaInfo defalutFlvMediaInfo;
        /// <summary>
        /// An int flag that starts at 0.
        /// </summary>
        public static int isCancel;
        #endregion
        #region =>Initialize the flash information
        /// <summary>
        /// Built from the user's documents folder at type initialization, so it does not follow a
        /// later change of that folder during the run.
        /// </summary>
        public static string SettingPath = Environment.GetFolderPath(
            Environment.SpecialFolder.Personal) + "\\videotoflash.bat";
        /// <summary>
        /// The same file name CopyConvertSWFFile copies out of the templates folder when it
        /// prepares a preview.
        /// </summary>
        public static string DefaultFlvVideo = Application.StartupPath + "\\templates\\dradalorVtoF.flv";
        /// <summary>
        /// Picture that pairs with DefaultFlvVideo; CopyConvertSWFFile copies it under the same
        /// name in preview mode.
        /// </summary>
        public static string DefaultFlvPic = Application.StartupPath + "\\templates\\dradalorVtoF.jpg";
        #endregion
        #region=> Convert path general
        /// <summary>
        /// Includes ReleaseInfo.ProductName as read when the class is first used; a later change to
        /// that name does not move this path.
        /// </summary>
        public static string ConvertPath = 
            Environment.GetFolderPath(
            Environment.SpecialFolder.Personal) +
            "\\" + ReleaseInfo.ProductName + "\\Converter";     
        /// <summary>
        /// Lives under the user's pictures folder rather than documents, with the same product-name
        /// subfolder.
        /// </summary>
        public static string PhotoSavePath =
            Environment.GetFolderPath(
            Environment.SpecialFolder.MyPictures) + "\\" + ReleaseInfo.ProductName + "\\Photo";
        
        /// <summary>
        /// Template folders for the player, effect and preloader panels, all under the startup
        /// folder's templates directory.
        /// </summary>
        public static string PlayerPanelResoucePath = Application.StartupPath+ "\\templates\\Players";
        public static string EffectPanelResoucePath = Application.StartupPath + "\\templates\\Effect";
        public static string PreloaderPanelResoucePath = Application.StartupPath + "\\templates\\Preloader";
        #endregion
        /// <summary>
        /// The Config path of setup
        /// </summary>
        public static string step1FormBackgruodImage = Application.StartupPath + "\\Skins\\Default\\step1Form.png";
        /// <summary>
        /// Option panel layout file, also resolved against the startup folder.
        /// </summary>
        public static string OptionPanelXmlPath = Application.StartupPath + "\\templates\\option.xml";
      
        #region =>func
        /// <summary>
        /// To obtain an icon
        /// </summary>
        /// <param name="hInst"></param>
        /// <param name="lpszExeFileName"></param>
        /// <param name="nIconIndex"></param>
        /// <returns></returns>
        [DllImport("shell32.dll", EntryPoint = "ExtractIcon")]
        public static extern IntPtr ExtractIcon(int hInst, string lpszExeFileName, int nIconIndex);
        /// <summary>
        /// Used only by ExtractProgramIcon to release the native icon handle once a managed copy
        /// exists.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);
        /// <summary>
        /// The program's icon: a copy of the one ExtractIcon gives, whose handle is destroyed then,
        /// since Icon.FromHandle does not own it.
        /// </summary>
        public static Icon ExtractProgramIcon()
        {
            // Index 0 asks for the first icon stored in the running executable; hInst 0 is passed
            // as the instance argument.
            IntPtr hIcon = ExtractIcon(0, Application.ExecutablePath, 0);
            Icon icon;
            // Icon.FromHandle wraps the native handle; the wrapper is disposed at the end of the
            // using block, which is why a clone is taken inside it.
            using (Icon extracted = Icon.FromHandle(hIcon))
            {
                // The clone is the Icon returned to the caller, so it stays valid after the native
                // handle is destroyed below.
                icon = (Icon)extracted.Clone();
            }
            // Runs after the using block, so the wrapper is gone before its handle is released.
            DestroyIcon(hIcon);
            return icon;
        }
        /// <summary>
        /// Some resolution
        /// </summary>
        /// <param name="L"></param>
        /// <returns></returns>
        public static string GetSize(long L)
        {
            // Chooses the largest binary unit the value reaches and divides by it, printing two
            // decimals and the unit name.
            float t;
            string str = "";
            // The thresholds are powers of 1024: 3221225472 bytes divides to 3.00 and prints
            // "3.00GB".
            if (L >= 1073741824)
            {
                t = (float)L / (float)1073741824.0;
                str = "GB";
            }
            else if (L >= 1048576)
            {
                // From 1048576 up to just below 1073741824; for example 1572864 bytes gives 1.50
                // and "1.50MB".
                t = (float)L / (float)1048576.0;
                str = "MB";
            }
            else
            {
                // Everything under one megabyte lands here, including values under a kilobyte: 500
                // bytes gives 0.488, printed "0.49KB", and 0 prints "0.00KB".
                t = (float)L / (float)1024;
                str = "KB";
            }
            // The "0.00" pattern uses the current culture, so the decimal separator may be a comma
            // on some systems.
            string s = t.ToString("0.00");
            return s + str;
        }
        /// <summary>
        /// Set playlist controls background image
        /// </summary>
        /// <param name="control">The control</param>
        /// <param name="visible">Whether a hidden</param>
        public static void SetControlBackgroudImage(object control, bool visible)
        {
            // Any other control type passes through without change.
            if (control is PlayListItem)
            {
                PlayListItem playItem = (control as PlayListItem);
                // The two branches differ only in the rows and width cut from MainForm.png; each
                // region is split top to bottom into two state images.
                if (!visible)
                {
                    // The merge-slide look comes from its own region of the skin, distinct from
                    // the normal slide region set below.
                    playItem.MergeSlideBackground = PublicUntility.ParamLists.GetPlayListItemBackgroundImage(Application.StartupPath + "\\Skins\\Default\\MainForm.png",
                       10, 858, 553, 132, true, new string[] { "Default,Disabled", "MouseEnter,MouseDown,Selected" });
                    // The chained assignment gives ParentNodeBackground and SlideBackground the
                    // same ControlImage instance, so a later change to one is seen through the
                    // other.
                    ControlImage controlImage = playItem.ParentNodeBackground = playItem.SlideBackground = PublicUntility.ParamLists.GetPlayListItemBackgroundImage(
                       Application.StartupPath + "\\Skins\\Default\\MainForm.png",
                       10, 620, 553, 132, true, new string[] { "Default,Disabled", "MouseEnter,MouseDown,Selected" });
                }
                else
                {
                    // The visible branch reads lower rows of the same skin file with a width of
                    // 532 instead of 553.
                    playItem.MergeSlideBackground = PublicUntility.ParamLists.GetPlayListItemBackgroundImage(Application.StartupPath + "\\Skins\\Default\\MainForm.png",
                      10, 1598, 532, 132, true, new string[] { "Default,Disabled", "MouseEnter,MouseDown,Selected" });
                    // As in the other branch, one ControlImage is shared by the parent-node and
                    // slide backgrounds.
                    ControlImage controlImage = playItem.ParentNodeBackground = playItem.SlideBackground = PublicUntility.ParamLists.GetPlayListItemBackgroundImage(
                       Application.StartupPath + "\\Skins\\Default\\MainForm.png",
                      10, 1355, 532, 132, true, new string[] { "Default,Disabled", "MouseEnter,MouseDown,Selected" });
                }
            }
        }
        /// <summary>
        /// Get the background image playlist, bundled in controlImage
        /// </summary>
        /// <param name="imageFilePath">The image path</param>
        /// <param name="left">The left edge of the region in the original image</param>
        /// <param name="top">The top edge of the region in the original image</param>
        /// <param name="imageWidth">The width of the image or region of the original image width</param>
        /// <param name="imageHeight">The height of the image or region of the original image height</param>
        /// <param name="type">Object Collection(e.g.:"Default,MouseEnter,MouseDown,Selected")</param>
        /// <returns></returns>
        public static ControlImage GetPlayListItemBackgroundImage(string imageFilePath, int left, int top, int imageWidth, int imageHeight,
            bool isVer, string[] type)
        {
            // States that no name in the type array mentions keep their default value in the
            // returned ControlImage.
            ControlImage controlImage = new ControlImage();
            // Read through a stream: GDI+ gets a path as written, and on Mono its "\" is not mapped.
            Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(imageFilePath)));
            if (image != null)
            {
                // First copies the requested region of the skin into its own bitmap, so the
                // slicing below works from coordinate 0.
                Bitmap desBitmap = new Bitmap(imageWidth, imageHeight);
                Graphics gra = Graphics.FromImage(desBitmap);
                lock (image)
                {
                    // Maps the source rectangle at (left, top) onto the full target bitmap at the
                    // same size, so no scaling takes place.
                    gra.DrawImage(image, new Rectangle(0, 0, imageWidth, imageHeight), new Rectangle(left, top, imageWidth, imageHeight), GraphicsUnit.Pixel);
                }
                gra.Dispose();
                // One bitmap per entry of the type array; each entry names the states that share
                // that slice.
                Bitmap[] bitMap = new Bitmap[type.Length];
                int itemWidth = desBitmap.Width;
                int itemHeight = desBitmap.Height;
                // Integer division splits the region evenly; with height 132 and two entries each
                // slice is 66 pixels tall, and any remainder rows at the bottom are left out.
                if (isVer)
                    itemHeight /= bitMap.Length;
                else
                    itemWidth /= bitMap.Length;
                Rectangle destRection = new Rectangle(0, 0, itemWidth, itemHeight);
                for (int i = 0; i < bitMap.Length; i++)
                {
                    // Vertical slicing steps down by itemHeight, horizontal slicing steps right by
                    // itemWidth; slice i starts at i times that step.
                    Rectangle srcRection = isVer ? new Rectangle(0, i * itemHeight, itemWidth, itemHeight) :
                        new Rectangle(i * itemWidth, 0, itemWidth, itemHeight);
                    // Each slice is drawn into a fresh bitmap the size of one item, from the cut
                    // region rather than from the original file.
                    bitMap[i] = new Bitmap(itemWidth, itemHeight);
                    Graphics graphics = Graphics.FromImage(bitMap[i]);
                    graphics.DrawImage(desBitmap, destRection, srcRection, GraphicsUnit.Pixel);
                    // With "Default,Disabled" the same slice goes to both states, so they share
                    // one bitmap object.
                    string[] types = type[i].Split(',');
                    foreach (string s in types)
                    {
                        // Names are matched exactly and case-sensitively; an unknown name or stray
                        // space leaves that state unset.
                        switch (s)
                        {
                            case "Default":
                                controlImage.Default = bitMap[i];
                                break;
                            case "MouseEnter":
                                controlImage.MouseEnter = bitMap[i];
                                break;
                            case "MouseDown":
                                controlImage.MouseDown = bitMap[i];
                                break;
                            case "Disabled":
                                controlImage.Disabled = bitMap[i];
                                break;
                            case "Selected":
                                controlImage.Selected = bitMap[i];
                                break;
                        }
                    }
                }
            }
            return controlImage;
        }
        /// <summary>
        /// Copy resource file
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public static void CopyDirectory(DirectoryInfo source, DirectoryInfo destination)
        {

            // Creates the destination first so the file copies below have a folder to land in;
            // nested destination folders are created by the recursive calls.
            if (!destination.Exists)
            {
                destination.Create();
            }
            // Copies files of this level, then recurses into subfolders, so the whole tree under
            // source ends up under destination.
            FileInfo[] files = source.GetFiles();

            foreach (FileInfo file in files)
            {

                // The true argument overwrites a file that already exists at the target.
                file.CopyTo(Path.Combine(destination.FullName, file.Name), true);
            }

            DirectoryInfo[] dirs = source.GetDirectories();

            foreach (DirectoryInfo dir in dirs)
            {
                //Ignore. SVN file
                if (dir.Name.Equals(".svn"))
                {
                    // Folders named exactly ".svn" are skipped at every depth, along with
                    // everything inside them.
                    continue;
                }

                // The subfolder keeps its own name under the destination folder.
                string destinationDir = Path.Combine(destination.FullName, dir.Name);
                CopyDirectory(dir, new DirectoryInfo(destinationDir));
            }

        }
        /// <summary>
        /// From the background image needs to specify the location in the image control this window, will this zone location is cut out as this window's background
        /// </summary>
        /// <param name="sourceImage">source image</param>
        /// <param name="formSize"></param>
        /// <returns></returns>
        public static Image GetControlBackgroundImage(this Image sourceImage, int[] formSize)
        {
            // formSize holds left, top, width and height in that order; step1and2FormSize and
            // step3FormSize below have that shape, and any other length returns null.
            if (formSize.Length != 4)
                return null;
            int left = 0;
            int top = 0;
            left = formSize[0];
            // Each of the four values is checked on its own against the source size; any value out
            // of range returns null rather than throwing.
            if (left < 0 || left > sourceImage.Width)
                return null;
            top = formSize[1];
            if (top < 0 || top > sourceImage.Height)
                return null;
            int imageWidth = formSize[2];
            if (imageWidth < 0 || imageWidth > sourceImage.Width)
                return null;
            int imageHeight = formSize[3];
            if (imageHeight < 0 || imageHeight > sourceImage.Height)
                return null;
            // With {0, 0, 720, 472} the result is a new 720 by 472 bitmap copied from the top-left
            // corner of the source.
            Bitmap desBitmap = new Bitmap(imageWidth, imageHeight);
            Graphics gra = Graphics.FromImage(desBitmap);
            // The lock serializes drawing from the same source image across threads that also lock
            // on it.
            lock (sourceImage)
            {
                gra.DrawImage(sourceImage, new Rectangle(0, 0, imageWidth, imageHeight), new Rectangle(left, top, imageWidth, imageHeight), GraphicsUnit.Pixel);
            }
            gra.Dispose();
            // The result is a new bitmap; the source image is left as it was and stays owned by
            // the caller.
            return desBitmap;
        }
        /// <summary>
        /// Recursive deletion folder
        /// </summary>
        /// <param name="dir">Path</param>
        public static void DeleteFolder(string dir)
        {
            // Any exception ends the walk and is swallowed, so a failure partway leaves the
            // remaining entries on disk with no sign to the caller.
            try
            {
                //Gets the contents of the folder below the file folder
                foreach (string d in
                   Directory.GetFileSystemEntries(dir))
                {
                    // File.Exists is false for a directory, which routes folder entries into the
                    // recursive call.
                    if (File.Exists(d))
                    {
                        FileInfo fi = new FileInfo(d);
                        // The attributes' text lists every set flag by name, so finding "ReadOnly"
                        // in it detects that flag; resetting to Normal lets the delete go ahead.
                        if (fi.Attributes.ToString().IndexOf("ReadOnly") != -1)
                        {
                            fi.Attributes = FileAttributes.Normal;
                        }

                        File.Delete(d);//Directly delete read-only
                    }
                    else
                        DeleteFolder(d);//Recursive deletion
                }

                // Runs after the contents are gone, because Directory.Delete without the recursive
                // flag only removes an empty folder.
                Directory.Delete(dir);
            }
            catch
            {
            }
        }
        /// <summary>
        /// According to the file path, obtains the file MD5
        /// </summary>
        /// <param name="fileName">File path</param>
        /// <returns>MD5码</returns>
        public static string GetMD5(string fileName)
        {
            // An open or read error propagates out of this method; the finally block still closes
            // the stream.
            string md5Str = string.Empty;
            FileStream fs = null;
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                MD5 md5 = MD5.Create();
                // Hashes the whole file as a stream, so the file is not loaded into memory at
                // once.
                byte[] hash = md5.ComputeHash(fs);
                // BitConverter.ToString writes each of the 16 hash bytes as two upper-case hex
                // digits joined by hyphens, 47 characters in all.
                md5Str = BitConverter.ToString(hash);
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
            return md5Str;
        }
        /// <summary>
        /// Kills all processes with the given name
        /// </summary>
        /// <param name="proName"></param>
        public static void DelProcessByName(string proName)
        {
            // The name is matched without the ".exe" extension; when no process matches, the array
            // is empty and the loop does nothing.
            Process[] pros = Process.GetProcessesByName(proName);
            if (pros != null)
            {
                foreach (Process process in pros)
                {
                    // An exception from Kill, such as a process that has already exited, stops the
                    // loop and leaves the remaining matches running.
                    process.Kill();
                }
            }
        }
        /// <summary>
        /// Get the total seconds, the hour of the return hh: mm: ss Chinese characters
        /// </summary>
        /// <param name="theSecond">Seconds</param>
        /// <returns></returns>
        public static string returnFullTimes(int theSecond)
        {
            // Splits a second count into hours, minutes and seconds and pads each part to at least
            // two digits.
            int returnHour = 0;
            int returnMinute = 0;
            int returnSecond = 0;
            // Example: 3725 seconds gives 1 hour, then floor((3725 minus 3600) / 60) is 2 minutes,
            // and 5 seconds remain, so the result is "01:02:05".
            returnHour = (int)(System.Math.Floor(theSecond / 3600d));
            if (returnHour > 0)
            {
                // Minutes come from what is left after the hours; when that is under a minute the
                // else branch keeps the whole remainder as seconds.
                returnMinute = (int)(System.Math.Floor((theSecond - returnHour * 3600) / 60d));
                if (returnMinute > 0)
                {
                    returnSecond = theSecond - returnHour * 3600 - returnMinute * 60;
                }
                else
                {
                    returnSecond = theSecond - returnHour * 3600;
                }
            }
            else
            {
                // Below one hour the hour part stays 0; 125 seconds gives 2 minutes and 5 seconds,
                // "00:02:05".
                returnMinute = (int)(System.Math.Floor(theSecond / 60d));
                if (returnMinute > 0)
                {
                    returnSecond = theSecond - returnMinute * 60;
                }
                else
                    returnSecond = theSecond;
            }
            // Only values under 10 get a leading zero, so 100 hours and more print with all their
            // digits, for example "100:00:00".
            string str1 = returnHour < 10 ? "0" + returnHour : returnHour.ToString();
            string str2 = returnMinute < 10 ? "0" + returnMinute : returnMinute.ToString();
            string str3 = returnSecond < 10 ? "0" + returnSecond : returnSecond.ToString();
            return str1 + ":" + str2 + ":" + str3;
        }
        /// <summary>
        /// Get the total seconds, the hour of the return hh: mm: ss Chinese characters
        /// </summary>
        /// <param name="theSecond">Seconds</param>
        /// <returns></returns>
        public static string returnFullTimes(long theSecond)
        {
            // Same steps as the int overload with long arithmetic, for counts beyond the int
            // range.
            long returnHour = 0;
            long returnMinute = 0;
            long returnSecond = 0;
            returnHour = (long)(System.Math.Floor(theSecond / 3600d));
            if (returnHour > 0)
            {
                returnMinute = (long)(System.Math.Floor((theSecond - returnHour * 3600) / 60d));
                if (returnMinute > 0)
                {
                    returnSecond = theSecond - returnHour * 3600 - returnMinute * 60;
                }
                else
                {
                    returnSecond = theSecond - returnHour * 3600;
                }
            }
            else
            {
                returnMinute = (long)(System.Math.Floor(theSecond / 60d));
                if (returnMinute > 0)
                {
                    returnSecond = theSecond - returnMinute * 60;
                }
                else
                    returnSecond = theSecond;
            }
            string str1 = returnHour < 10 ? "0" + returnHour : returnHour.ToString();
            string str2 = returnMinute < 10 ? "0" + returnMinute : returnMinute.ToString();
            string str3 = returnSecond < 10 ? "0" + returnSecond : returnSecond.ToString();
            return str1 + ":" + str2 + ":" + str3;
        }
        /// <summary>
        /// Get the size of a folder
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static long GetDirectorySize(string path)
        {
            // Adds the length of every file in this folder and, recursively, in each subfolder; a
            // missing folder or an unreadable entry throws.
            long size = 0;

            DirectoryInfo dir = new DirectoryInfo(path);
            foreach (FileInfo file in dir.GetFiles())
                size += file.Length;
            // Each subfolder is measured by a recursive call on its full path and added to the
            // running total.
            foreach (DirectoryInfo d in dir.GetDirectories())
                size += GetDirectorySize(d.FullName);
            return size;
        }
        /// <summary>
        /// Builds a default play item for a probed file: the whole duration, full-frame crop, no
        /// effect, full volume, no fades and a centred watermark that starts switched off.
        /// </summary>
        public static MediaItem GetMediaItem(string fileName, MediaInfo mediaInfo,string thumbnailImagePath)
        {
            MediaItem mediaItem = new MediaItem();
            mediaItem.FileName = fileName;//media file name
            // The item covers the file from its start position to the probed duration.
            mediaItem.MediaType = ViewoMediaTypes.VIDEO_MEDIA_TYPE_NORMAL;
            mediaItem.Info = mediaInfo;
            mediaItem.MediaEndPos = mediaInfo.m_Duration;
            mediaItem.RotateAngle = RotateAngles.ROTATE_ANGLE_0;
            // Cropping starts at the full frame size reported by the media info.
            mediaItem.CropW = mediaInfo.m_Width;
            mediaItem.CropH = mediaInfo.m_Height;
            mediaItem.ViewType = ViewTypes.Original;
            mediaItem.Volume = 1f;
            mediaItem.FadeOut_length = 0;
            mediaItem.FadeIn_length = 0;
            // XOR with 1 turns a 1 into 0 and a 0 into 1, so a file with a video stream gets
            // VideoDisable 0 and one without gets 1.
            mediaItem.VideoDisable = mediaInfo.m_bVideoStream ^ 1;
            // The audio flag comes from the default audio stream's entry, which must exist in
            // m_AudioStreamInfo or the index throws.
            mediaItem.AudioDisable = mediaInfo.m_AudioStreamInfo[mediaInfo.m_defaultAudioStream].m_bAudioStream ^ 1;
            mediaItem.AudioStreamIndex = mediaInfo.m_defaultAudioStream;
            mediaItem.EffectID = Effects.No_Effect;
            // Stores the item's marshalled size; PlayVideo uses Cbsize as the step when packing
            // items into unmanaged memory, while getItem and the style setters step by
            // Marshal.SizeOf(typeof(MediaItem)).
            mediaItem.Cbsize = Marshal.SizeOf(mediaItem);
            // The watermark settings are read into a local, edited and assigned back at the end,
            // so the changes land on the item.
            WatermarkInfo _watermarkInfo = mediaItem.WaterMarkInfo;
            _watermarkInfo.watermartType = Water_Type.WATERMARK_TYPE_NONE;
            // The watermark box is a quarter of the crop in each direction; for 1920 by 1080 it is
            // 480 by 270.
            _watermarkInfo.water_H = mediaItem.CropH / 4;
            _watermarkInfo.water_W = mediaItem.CropW / 4;
            // Centring subtracts the box from the frame and halves it: (1920 minus 480) / 2 is 720
            // and (1080 minus 270) / 2 is 405.
            _watermarkInfo.water_X = (mediaItem.CropW - _watermarkInfo.water_W) / 2;
            _watermarkInfo.water_Y = (mediaItem.CropH - _watermarkInfo.water_H) / 2;
            _watermarkInfo.transparency = ffPlayer.DefaultTransparency;
            // The font settings are nested in the watermark info and follow the same read, edit
            // and assign-back pattern.
            TextInfo fontinfo = _watermarkInfo.fontInfo;
            fontinfo.fontColor = (uint)Color.White.ToArgb();
            fontinfo.fontName = "Arial";
            fontinfo.fontSize = 72; ;
            fontinfo.fontStyle = ffPlayer.FontStyle.FONTSTYLE_NONE;
            _watermarkInfo.fontInfo = fontinfo;
            mediaItem.WaterMarkInfo = _watermarkInfo;
            // Only arg1 of the 3D effect arguments is set, to ffPlayer.NoneValue, and the
            // arguments are then stored back on the item.
            EffectsArgs effect = mediaItem.PEffectArgs_3D;
            effect.arg1 = ffPlayer.NoneValue;
            mediaItem.PEffectArgs_3D = effect;
            mediaItem.Video_FadeIn_len = 0;
            mediaItem.Video_FadeIn_len = 0;
            return mediaItem;
        }
        #endregion
        #region get mediaItems by list 
        /// <summary>
        /// Turns one playlist entry into one MediaItem per time span, or into a single item when
        /// there are no spans.
        /// </summary>
        public static List<MediaItem> GetMediaItemInfoByListItem(PlayListItem pli)
        {
            List<MediaItem> mediaItems = null;
            // A null or empty span list falls through to the else branch and yields the configured
            // item as the only entry.
            if (pli.MediaTimespans != null && pli.MediaTimespans.Count > 0)
            {
                mediaItems = new List<MediaItem>();
                int i = 0;
                foreach (VideoTimespan vs in pli.MediaTimespans)
                {
                    // Every entry starts from the entry's configured media info and gets that
                    // span's own start and end.
                    MediaItem mc = pli.ItemConfigInfo.MediaItemInfo;
                    mc.MediaStartPos = vs.StartTime;
                    mc.MediaEndPos = vs.EndTime;
                    mc.FileName = pli.ItemConfigInfo.MediaItemInfo.FileName;
                    // Fade-in is kept on the first span only; for three spans, span 0 keeps its
                    // fade-in, spans 1 and 2 have it cleared.
                    if (i != 0)
                    {
                        mc.FadeIn_length = 0;
                        mc.Video_FadeIn_len = 0;
                    }
                    // Fade-out is kept on the last span only, so a single span keeps both fades
                    // and middle spans lose both.
                    if (i != pli.MediaTimespans.Count - 1)
                    {
                        mc.FadeOut_length = 0;
                        mc.Video_FadeOut_len = 0;
                    }
                    mediaItems.Add(mc);
                    i++;
                }
            }
            else
            {
                // With no spans the item's own start and end positions are used as configured.
                mediaItems = new List<MediaItem>();
                mediaItems.Add(pli.ItemConfigInfo.MediaItemInfo);
            }
            return mediaItems;
        }
        /// <summary>
        /// Sums the play length of the entry's spans in whole seconds.
        /// </summary>
        public static int GetTotalTimeByPlayListItem(PlayListItem item)
        {
            int time = 0;
            List<MediaItem> mediaItems = GetMediaItemInfoByListItem(item);
            foreach (MediaItem mi in mediaItems)
            {
                // Positions count 1,000,000 per second, the same scale FormatTime uses; each span
                // is truncated on its own, so two spans of 2.5 seconds add up to 4, not 5.
                time += (int)((mi.MediaEndPos - mi.MediaStartPos) / 1000000);
            }
            return time;
        }
        #endregion
        #region => play video func
        /// <summary>
        /// Screenshots image storage
        /// </summary>
        /// <param name="SavePicPath"></param>
        /// <returns></returns>
        public static bool ClipPicture(string SavePicPath)
        {
            // Any exception, from folder creation, naming or the native call, turns into a false
            // return.
            try
            {
                // Creates the target folder first so the listing below has something to read.
                if (!Directory.Exists(SavePicPath))
                {
                    Directory.CreateDirectory(SavePicPath);
                }
                string PicPath = "";
                DirectoryInfo theFolder = new DirectoryInfo(SavePicPath);
                FileInfo[] fileInfo = theFolder.GetFiles();
                ArrayList temp = new ArrayList();
                // Only files whose base name is all digits and whose extension matches
                // pictureExtension, compared lower-case, take part in numbering.
                foreach (FileInfo tempFile in fileInfo)
                {
                    string PicName = Path.GetFileNameWithoutExtension(tempFile.Name);
                    if (IsAllDigits(PicName) && Path.GetExtension(tempFile.Name).ToLower() == "." + pictureExtension)
                    {
                        temp.Add(PicName);
                    }
                }
                // The names are sorted as strings; names of equal length, like the five-digit ones
                // this method writes, sort in numeric order.
                temp.Sort();
                if (temp.Count > 0)
                {
                    // Takes the highest name and adds one: with 00007.png and 00012.png present,
                    // the next file is 00013.png.
                    int NewPicName = Convert.ToInt32(temp[temp.Count - 1]);
                    string NewPic = "00000" + Convert.ToString(NewPicName + 1);
                    // Padding with zeros and keeping the last five characters gives a fixed
                    // five-digit name; after 99999 the kept digits are 00000.
                    NewPic = NewPic.Substring(NewPic.Length - 5, 5);
                    PicPath = @SavePicPath + "\\" + NewPic + "." + pictureExtension;
                }
                else
                {
                    // An empty folder, or one with no numbered pictures, starts at 00000.
                    PicPath = @SavePicPath + "\\00000." + pictureExtension;
                }
                unsafe
                {
                    // fixed pins the path string so the native call gets a stable pointer to its
                    // characters for the length of the call.
                    fixed (char* path = PicPath)
                    {
                        NativeMethods.ClipPicture(path);
                    }
                }
                return true;
            }
            catch
            {
                // Returns false without any detail on what failed.
                return false;
            }
        }
        /// <summary>
        /// Determine whether the string is a number
        /// </summary>
        /// <param name="s">The string</param>
        /// <returns></returns>
        private static bool IsAllDigits(string s)
        {
            // Returns true when no character falls outside '0' to '9', which includes the empty
            // string.
            bool ss = true;
            char[] ch = s.ToCharArray();
            foreach (char c in ch)
            {
                // Checks the character range directly, so only ASCII digits pass and other Unicode
                // digits do not.
                if (c > '9' || c < '0')
                {
                    ss = false;
                    break;
                }
            }
            return ss;
        }
        /// <summary>
        ///Get the playlist xml file path, playlist name of XML file
        /// </summary>
        public static void GetMediaListXML(FPMUIGroupOption GroupOption, string outPutPath, int count, string mediaVideoPath)
        {
            // Writes one playitem element per media option into medialist.xml under outPutPath,
            // replacing any file of that name; each playitem gets its insert-ad children and then
            // exactly one watermarkitem.
            XmlDocument XmlDoc = new System.Xml.XmlDocument();
            XmlDeclaration xmldecl = XmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            //Write declaration
            XmlDoc.AppendChild(xmldecl);
            System.Xml.XmlElement elem = XmlDoc.CreateElement("", "playlist", "");
            XmlDoc.AppendChild(elem);
            //Crated node
            System.Xml.XmlNode node = XmlDoc.SelectSingleNode("playlist");
            // count says how many entries of GroupOption.MediaOptions to read; each entry is a
            // pointer to an FPMUIMediaOption in unmanaged memory.
            for (int i = 0; i < count; i++)
            {
                FPMUIMediaOption op = (FPMUIMediaOption)Marshal.PtrToStructure(GroupOption.MediaOptions[i], typeof(FPMUIMediaOption));//media option
                XmlElement xe1 = XmlDoc.CreateElement("playitem");//node
                // The text is encoded to the system's default code page and converted back to a
                // string, so only characters that code page can hold come through unchanged.
                string caption = System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.Default,
                    System.Text.Encoding.Unicode, System.Text.Encoding.Default.GetBytes(op.Caption)));
                string media1 = System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.Default,
                    System.Text.Encoding.Unicode, System.Text.Encoding.Default.GetBytes(op.MediaFilename)));
                // Only the file name is kept, so the playlist refers to media beside medialist.xml
                // rather than by full path.
                media1 = Path.GetFileName(media1);
                string image1 = System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.Default,
                    System.Text.Encoding.Unicode, System.Text.Encoding.Default.GetBytes(op.ImageFilename)));
                image1 = Path.GetFileName(image1);
                xe1.SetAttribute("caption", caption);
                xe1.SetAttribute("path", media1);
                xe1.SetAttribute("image", image1);
                // These link and option attributes are written empty on every playitem.
                xe1.SetAttribute("options", "");
                xe1.SetAttribute("clickurl", "");
                xe1.SetAttribute("clicktarget", "");
                xe1.SetAttribute("endurl", "");
                xe1.SetAttribute("styleoftarget", "");
                xe1.SetAttribute("endtarget", "");
                // Working values shared by the ad loop and the watermark section; the watermark
                // section resets them before use so ad values do not carry over.
                int position = 0;
                int duration = 0;
                int type = 1;
                string filepath = "";
                string clickurl = "";
                string clicktarget = "";
                string isfadein = "";
                string isfadeout = "";
                string origin = "";
                string offsettop = "";
                string offsetleft = "";
                string height = "";
                string width = "";
                string transparency = "";
                string flvoptions = "";
                string fontname = "";
                string R = "";
                string G = "";
                string B = "";
                string fontsize = "";
                string fontstyle = "";
                //Gets the current infomation about one of the playitem,Include advertisement insertion
                if (op.InsertAdOptions != IntPtr.Zero)
                {
                    List<FPMUIInsertAdOption> InsertAdOptions = GetInsertOptionList(op.InsertAdOptions);
                    if (InsertAdOptions.Count > 0)
                    {
                        foreach (FPMUIInsertAdOption item in InsertAdOptions)
                        {
                            // Ads with an empty file path are skipped entirely.
                            if (item.FilePath != "")
                            {
                                XmlElement xe2 = (XmlElement)xe1.SelectSingleNode("advertitem");
                                // A fresh advertitem element is created for each ad and appended
                                // to the playitem at the end of this block.
                                xe2 = XmlDoc.CreateElement("", "advertitem", "");
                                int adPosition = item.Position;
                                position = int.Parse(adPosition.ToString());
                                duration = item.Duration;
                                type = item.FileType;
                                filepath = item.FilePath;
                                clickurl = item.ClickURL;
                                clicktarget = item.ClickTarget;
                                int adFadeIn = item.isFadein;
                                isfadein = adFadeIn.ToString();
                                int adFadeOut = item.isFadeout;
                                isfadeout = adFadeOut.ToString();
                                flvoptions = item.Options.ToString();
                                fontname = item.FontName;
                                int adFontR = item.FontR;
                                R = adFontR.ToString();
                                int adFontG = item.FontG;
                                G = adFontG.ToString();
                                int adFontB = item.FontB;
                                B = adFontB.ToString();
                                int adFontSize = item.FontSize;
                                fontsize = adFontSize.ToString();
                                fontstyle = item.FontStyle.ToString();
                                // Position and duration are second counts written as hh:mm:ss by
                                // returnFullTimes, for example 90 becomes "00:01:30".
                                xe2.SetAttribute("position", returnFullTimes(position));
                                xe2.SetAttribute("duration", returnFullTimes(duration));
                                // File type 4 is written as text with font attributes, 3 as an
                                // image and any other value as flv; the same mapping is used for
                                // the watermark below.
                                if (type == 4)
                                {
                                    xe2.SetAttribute("type", "text");
                                    xe2.SetAttribute("fontname", fontname);
                                    xe2.SetAttribute("fontcolor", "0x" + Get16ColorByRGB(R, G, B));
                                    xe2.SetAttribute("fontsize", fontsize.ToString());
                                    xe2.SetAttribute("fontStyle", fontstyle.ToString());
                                    xe2.SetAttribute("filepath", System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.Default,
                                        System.Text.Encoding.Unicode, System.Text.Encoding.Default.GetBytes(filepath))));
                                }
                                else if (type == 3)
                                {
                                    // For image ads only the base name is kept and the extension
                                    // is replaced by ".png", whatever the source file was.
                                    xe2.SetAttribute("filepath", System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.Default,
                                     System.Text.Encoding.Unicode, System.Text.Encoding.Default.GetBytes(Path.GetFileNameWithoutExtension(filepath) + ".png"))));
                                    xe2.SetAttribute("type", "image");
                                }
                                else
                                {
                                    // The flv branch writes no filepath attribute for the ad.
                                    xe2.SetAttribute("type", "flv");
                                }
                                xe2.SetAttribute("clickurl", System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.Default,
                                     System.Text.Encoding.Unicode, System.Text.Encoding.Default.GetBytes(clickurl))));
                                xe2.SetAttribute("clicktarget", System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.Default,
                                     System.Text.Encoding.Unicode, System.Text.Encoding.Default.GetBytes(clicktarget))));
                                xe2.SetAttribute("fadein", isfadein);
                                xe2.SetAttribute("fadeout", isfadeout);
                                xe2.SetAttribute("options", flvoptions);
                                // The ad becomes a child of the current playitem, in the order the
                                // native list holds the ads.
                                xe1.AppendChild(xe2);
                            }
                        }
                    }
                }
                #region watermask config file
                XmlElement xe2_1 = (XmlElement)xe1.SelectSingleNode("watermarkitem");
                xe2_1 = XmlDoc.CreateElement("", "watermarkitem", "");
                // Resets every working value so a playitem with no overlay still gets a
                // watermarkitem with position "00:00:00" and type flv.
                position = 0;
                duration = 0;
                type = 1;
                filepath = "";
                clickurl = "";
                clicktarget = "";
                isfadein = "";
                isfadeout = "";
                origin = "";
                offsettop = "";
                offsetleft = "";
                height = "";
                width = "";
                transparency = "";
                flvoptions = "";
                fontname = "";
                R = "";
                G = "";
                B = "";
                fontsize = "";
                fontstyle = "";
                // Only the first overlay option is read; further entries in the list do not reach
                // the XML.
                if (op.OverlayAdOptions != IntPtr.Zero)
                {
                    List<FPMUIOverlayADOption> OverlayAdOptions = GetOverlayAdOptionList(op.OverlayAdOptions);
                    if (OverlayAdOptions.Count > 0)
                    {
                        // With an empty caption the duration is written as "0" and the position is
                        // forced to 0, but the other overlay fields are still copied.
                        if (OverlayAdOptions[0].Caption != "")
                        {
                            System.Int32 overlayPosition = OverlayAdOptions[0].Position;
                            position = int.Parse(overlayPosition.ToString());
                            xe2_1.SetAttribute("duration", returnFullTimes(OverlayAdOptions[0].Duration));
                        }
                        else
                        {
                            xe2_1.SetAttribute("duration", "0");
                            position = 0;
                        }
                        // When the overlay list is empty, nothing below this point runs and the
                        // defaults set above are written.
                        type = OverlayAdOptions[0].FileType;
                        filepath = OverlayAdOptions[0].FilePath;
                        clickurl = OverlayAdOptions[0].ClickURL;
                        clicktarget = OverlayAdOptions[0].ClickTarget;
                        int overlayFadeIn = OverlayAdOptions[0].isFadein;
                        isfadein = overlayFadeIn.ToString();
                        Int32 overlayFadeOut = OverlayAdOptions[0].isFadeout;
                        isfadeout = overlayFadeOut.ToString();
                        flvoptions = OverlayAdOptions[0].Options.ToString();
                        origin = OverlayAdOptions[0].Origin.ToString();
                        Int32 overlayOffsetTop = OverlayAdOptions[0].Offsettop;
                        offsettop = overlayOffsetTop.ToString();
                        Int32 overlayOffsetLeft = OverlayAdOptions[0].OffsetLeft;
                        offsetleft = overlayOffsetLeft.ToString();
                        Int32 overlayWidth = OverlayAdOptions[0].Width;
                        width = overlayWidth.ToString();
                        int overlayHeight = OverlayAdOptions[0].Height;
                        height = overlayHeight.ToString();
                        Int32 overlayTransparency = OverlayAdOptions[0].Transparency;
                        transparency = overlayTransparency.ToString();
                        fontname = OverlayAdOptions[0].FontName;
                        Int32 overlayFontR = OverlayAdOptions[0].FontR;
                        R = overlayFontR.ToString();
                        Int32 overlayFontG = OverlayAdOptions[0].FontG;
                        G = overlayFontG.ToString();
                        Int32 overlayFontB = OverlayAdOptions[0].FontB;
                        B = overlayFontB.ToString();
                        Int32 overlayFontSize = OverlayAdOptions[0].FontSize;
                        fontsize = overlayFontSize.ToString();
                        fontstyle = OverlayAdOptions[0].FontStyle.ToString();
                    }
                }
                // Written for every watermarkitem, from either the overlay's position or the reset
                // value 0.
                xe2_1.SetAttribute("position", returnFullTimes(position));
                // Same type mapping as the ads: 4 is text with font attributes, 3 an image,
                // anything else flv.
                if (type == 4)
                {
                    xe2_1.SetAttribute("filepath", System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.Default,
                      System.Text.Encoding.Unicode, System.Text.Encoding.Default.GetBytes(filepath))));
                    xe2_1.SetAttribute("type", "text");
                    xe2_1.SetAttribute("fontname", fontname);
                    xe2_1.SetAttribute("fontcolor", "0x" + Get16ColorByRGB(R, G, B));
                    xe2_1.SetAttribute("fontsize", fontsize.ToString());
                    xe2_1.SetAttribute("fontStyle", fontstyle.ToString());
                }
                else if (type == 3)
                {
                    xe2_1.SetAttribute("type", "image");
                    // For image watermarks the base name is kept and the extension is replaced by
                    // ".jpg", unlike the ".png" used for image ads.
                    xe2_1.SetAttribute("filepath", System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.Default,
                       System.Text.Encoding.Unicode, System.Text.Encoding.Default.GetBytes(Path.GetFileNameWithoutExtension(filepath) + ".jpg"))));
                }
                else
                {
                    xe2_1.SetAttribute("type", "flv");
                }
                xe2_1.SetAttribute("clickurl", System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.Default,
                    System.Text.Encoding.Unicode, System.Text.Encoding.Default.GetBytes(clickurl))));
                xe2_1.SetAttribute("clicktarget", System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.Default,
                    System.Text.Encoding.Unicode, System.Text.Encoding.Default.GetBytes(clicktarget))));
                xe2_1.SetAttribute("fadein", isfadein);
                xe2_1.SetAttribute("fadeout", isfadeout);
                xe2_1.SetAttribute("origin", origin);
                xe2_1.SetAttribute("offsettop", offsettop);
                xe2_1.SetAttribute("offsetleft", offsetleft);
                xe2_1.SetAttribute("height", height);
                xe2_1.SetAttribute("width", width);
                xe2_1.SetAttribute("align", "center");
                xe2_1.SetAttribute("options", flvoptions);
                // SetAttribute replaces the value written a few lines above, so the watermark's
                // clicktarget ends up as "_blank".
                xe2_1.SetAttribute("clicktarget", "_blank");
                xe2_1.SetAttribute("transparency", transparency);
                // The watermarkitem is appended after all advertitem children of the playitem.
                xe1.AppendChild(xe2_1);
                // The finished playitem joins the playlist root in the order of the media options.
                node.AppendChild(xe1);
                #endregion
            }
            //Save xml file
            File.WriteAllText(outPutPath + "\\medialist.xml", XmlDoc.InnerXml, Encoding.Unicode);
        }
        /// <summary>
        /// Builds a six-digit lower-case hex colour from three decimal strings; the caller adds the
        /// "0x" prefix.
        /// </summary>
        public static string Get16ColorByRGB(string r, string g, string b)
        {
            int R = 0;
            int G = 0;
            int B = 0;
            string returnColorString = "";
            // Text that does not parse as an int, or a negative value, returns an empty string for
            // the whole colour.
            if (int.TryParse(r, out R))
            {
                if (R < 0)
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
            if (int.TryParse(g, out G))
            {
                if (G < 0)
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
            if (int.TryParse(b, out B))
            {
                if (B < 0)
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
            // Values under 16 get a leading zero to fill two digits: "255", "0", "16" become
            // "ff0010".
            if (R < 16)
            {
                returnColorString += ("0" + System.Convert.ToString(R, 16));
            }
            else
            {
                // Values above 255 are not clamped and take more than two digits, so 256 gives
                // "100" and the result grows longer than six characters.
                returnColorString += (System.Convert.ToString(R, 16));
            }
            if (G < 16)
            {
                returnColorString += ("0" + System.Convert.ToString(G, 16));
            }
            else
            {
                returnColorString += (System.Convert.ToString(G, 16));
            }
            if (B < 16)
            {
                returnColorString += ("0" + System.Convert.ToString(B, 16));
            }
            else
            {
                returnColorString += (System.Convert.ToString(B, 16));
            }
            return returnColorString;
        }
        /// <summary>
        /// GetOverlayAdOptionList
        /// </summary>
        /// <param name="OverlayAdOptionIntptr"></param>
        /// <returns></returns>
        public static List<FPMUIOverlayADOption> GetOverlayAdOptionList(IntPtr OverlayAdOptionIntptr)
        {
            // The pointer must address a LinkList; it is read without a zero check, which the XML
            // writer does before calling.
            List<FPMUIOverlayADOption> OverlayAdOptionList = new List<FPMUIOverlayADOption>();
            // The header's node field points to the first LinkNode of a singly linked list in
            // unmanaged memory.
            LinkList OverlayAdOptionsLink = (LinkList)Marshal.PtrToStructure(OverlayAdOptionIntptr, typeof(LinkList));
            IntPtr currentNodeIntptr = OverlayAdOptionsLink.node;
            // The walk ends at a node whose next pointer is zero; an empty list yields an empty
            // result.
            while (currentNodeIntptr != IntPtr.Zero)
            {
                LinkNode currentNode = (LinkNode)Marshal.PtrToStructure(currentNodeIntptr, typeof(LinkNode));
                // Nodes with a zero data pointer are stepped over without adding anything.
                if (currentNode.data != IntPtr.Zero)
                {
                    FPMUIOverlayADOption overlayAdOption = (FPMUIOverlayADOption)Marshal.PtrToStructure(currentNode.data, typeof(FPMUIOverlayADOption));
                    OverlayAdOptionList.Add(overlayAdOption);
                }
                // Advances to the next node whether or not this node held data.
                currentNodeIntptr = currentNode.next;
            }
            return OverlayAdOptionList;
        }
        /// <summary>
        /// GetInsertOptionList
        /// </summary>
        /// <param name="InsertAdOption"></param>
        /// <returns></returns>
        public static List<FPMUIInsertAdOption> GetInsertOptionList(IntPtr InsertAdOption)
        {
            // Same walk as GetOverlayAdOptionList, reading each node's data as an insert-ad
            // option, in list order.
            List<FPMUIInsertAdOption> InsertAdOptionList = new List<FPMUIInsertAdOption>();
            LinkList InsertAdOptionLink = (LinkList)Marshal.PtrToStructure(InsertAdOption, typeof(LinkList));
            IntPtr currentNodeIntptr = InsertAdOptionLink.node;
            while (currentNodeIntptr != IntPtr.Zero)
            {
                LinkNode currentNode = (LinkNode)Marshal.PtrToStructure(currentNodeIntptr, typeof(LinkNode));
                if (currentNode.data != IntPtr.Zero)
                {
                    FPMUIInsertAdOption insertAdOption = (FPMUIInsertAdOption)Marshal.PtrToStructure(currentNode.data, typeof(FPMUIInsertAdOption));
                    InsertAdOptionList.Add(insertAdOption);
                }
                currentNodeIntptr = currentNode.next;
            }
            return InsertAdOptionList;
        }
        /// <summary>
        /// GetOverlayAdOptionDic
        /// </summary>
        /// <param name="OverlayAdOptionIntptr"></param>
        /// <returns></returns>
        public static Dictionary<IntPtr, FPMUIOverlayADOption> GetOverlayAdOptionDic(IntPtr OverlayAdOptionIntptr, out IntPtr overlayPtr)
        {
            // Keys each overlay option by the address of its native data, so callers can write
            // changes back to the matching node.
            Dictionary<IntPtr, FPMUIOverlayADOption> OverlayAdOptionDic = new Dictionary<IntPtr, FPMUIOverlayADOption>();
            if (OverlayAdOptionIntptr != IntPtr.Zero)
            {
                LinkList OverlayAdOptionsLink = (LinkList)Marshal.PtrToStructure(OverlayAdOptionIntptr, typeof(LinkList));
                IntPtr currentNodeIntptr = OverlayAdOptionsLink.node;
                // Ends up as the data pointer of the last node that was read and added; it stays
                // zero when no node carries data.
                IntPtr tempOverlayPtr = IntPtr.Zero;
                while (currentNodeIntptr != IntPtr.Zero)
                {
                    LinkNode currentNode = (LinkNode)Marshal.PtrToStructure(currentNodeIntptr, typeof(LinkNode));
                    if (currentNode.data != IntPtr.Zero)
                    {
                        // A failed read or a duplicate data pointer makes Add throw; the catch
                        // skips that node, keeps any earlier entry and leaves tempOverlayPtr as it
                        // was.
                        try
                        {
                            FPMUIOverlayADOption overlayAdOption = (FPMUIOverlayADOption)Marshal.PtrToStructure(currentNode.data, typeof(FPMUIOverlayADOption));
                            OverlayAdOptionDic.Add(currentNode.data, overlayAdOption);
                            tempOverlayPtr = currentNode.data;
                        }
                        catch
                        {
                        }
                    }
                    currentNodeIntptr = currentNode.next;
                }
                // Set only after the walk, so it reflects the final node processed.
                overlayPtr = tempOverlayPtr;
            }
            else
            {
                overlayPtr = IntPtr.Zero;
            }
            return OverlayAdOptionDic;
        }
        /// <summary>
        /// GetInsertOptionList
        /// </summary>
        /// <param name="InsertAdOption"></param>
        /// <returns></returns>
        public static Dictionary<IntPtr, FPMUIInsertAdOption> GetInsertOptionList(IntPtr InsertAdOption, out IntPtr HeadIntPtr, out IntPtr TailIntPtr)
        {
            // Keys each insert-ad option by its data pointer and reports the nodes at the head and
            // tail of the play.
            Dictionary<IntPtr, FPMUIInsertAdOption> InsertAdOptionDic = new Dictionary<IntPtr, FPMUIInsertAdOption>();
            if (InsertAdOption != IntPtr.Zero)
            {
                LinkList InsertAdOptionLink = (LinkList)Marshal.PtrToStructure(InsertAdOption, typeof(LinkList));
                IntPtr currentNodeIntptr = InsertAdOptionLink.node;
                IntPtr tempHeadPtr = IntPtr.Zero;
                IntPtr tempTailPtr = IntPtr.Zero;
                while (currentNodeIntptr != IntPtr.Zero)
                {
                    LinkNode currentNode = (LinkNode)Marshal.PtrToStructure(currentNodeIntptr, typeof(LinkNode));
                    if (currentNode.data != IntPtr.Zero)
                    {
                        FPMUIInsertAdOption insertAdOption = (FPMUIInsertAdOption)Marshal.PtrToStructure(currentNode.data, typeof(FPMUIInsertAdOption));
                        // Position 0 marks an ad at the start and any positive position an ad
                        // after it; when several match, the last one in the list wins, and
                        // negative positions set neither.
                        if (insertAdOption.Position == 0)
                        {
                            tempHeadPtr = currentNode.data;
                        }
                        else if (insertAdOption.Position > 0)
                        {
                            tempTailPtr = currentNode.data;
                        }
                        // A repeated data pointer replaces the earlier entry, so the dictionary
                        // holds the values read last.
                        if (InsertAdOptionDic.ContainsKey(currentNode.data))
                        {
                            InsertAdOptionDic.Remove(currentNode.data);
                        }
                        InsertAdOptionDic.Add(currentNode.data, insertAdOption);
                    }
                    currentNodeIntptr = currentNode.next;
                }
                HeadIntPtr = tempHeadPtr;
                TailIntPtr = tempTailPtr;
            }
            else
            {
                HeadIntPtr = IntPtr.Zero;
                TailIntPtr = IntPtr.Zero;
            }
            return InsertAdOptionDic;
        }

        /// <summary>
        /// Play video
        /// </summary>
        /// <param name="intPtr">Window that receives the player messages</param>
        /// <param name="listitem">Media items to play</param>
        /// <param name="PlayerPan">Video playback panel</param>
        /// <param name="CropPan">Cut video panel</param>
        public static int PlayVideo(IntPtr intPtr, List<MediaItem> listitem, Panel PlayerPan, Panel CropPan = null)
        {
            // Set when any listed file is missing; one message box is shown after packing instead
            // of one per file.
            bool inexistence = false; ;
            // The array the player was given last; it is freed once the player has the new one.
            IntPtr playedItemsArray = _pMediaItemsArray;
            // A null list replays the array passed to the player last time, if there is one.
            if (listitem != null)
            {
                // ii is the next free slot: a missing file decrements it and the loop increments
                // it, so with A missing and B and C present, B goes to slot 0 and C to slot 1.
                int ii = 0;
                //num of video
                _mediaItemsArrayNum = listitem.Count;
                //The total size of the video
                int mediaItemsArraySize = Marshal.SizeOf(typeof(MediaItem)) * _mediaItemsArrayNum;
                //Pointer allocation
                _pMediaItemsArray = Marshal.AllocHGlobal(mediaItemsArraySize);
                // The array is allocated for every listed item, and _mediaItemsArrayNum is lowered
                // for each missing one, so the player only sees the packed slots.
                for (int ij = 0; ij < listitem.Count; ij++)
                {
                    MediaItem tempMedia = listitem[ij];
                    // Files are checked on disk at play time; a missing file is left out rather
                    // than stopping the whole play.
                    if (!File.Exists(tempMedia.FileName))
                    {
                        inexistence = true;
                        _mediaItemsArrayNum--;
                        ii--;
                    }
                    else
                    {
                        MediaItem _mediaitem = listitem[ij];
                        // The byte count passed is the name's own UTF-16 length, so TrimString
                        // returns the name unchanged here.
                        _mediaitem.FileName = TrimString(_mediaitem.FileName, Encoding.Unicode.GetByteCount(listitem[ij].FileName));
                        //Move the pointer
                        IntPtr pTemp = new IntPtr(_pMediaItemsArray.ToInt64() + _mediaitem.Cbsize * ii);
                        //First item of data transfer, and then out of the CLR memory structure, in the heap of unmanaged memory block
                        Marshal.StructureToPtr(_mediaitem, pTemp, false);
                    }
                    ii++;
                }
                if (inexistence)
                    MessageBox.Show("File not found!", "Information", MessageBoxButtons.OK);
                // When nothing could be packed the new block is freed and the previous array
                // restored, so the player keeps what it had.
                if (_mediaItemsArrayNum == 0)
                {
                    Marshal.FreeHGlobal(_pMediaItemsArray);
                    _pMediaItemsArray = playedItemsArray;
                    return -1;
                }
            }
            else
            {
                // With no list and nothing played before there is nothing to hand over, and the
                // call returns -1.
                if (_pMediaItemsArray == System.IntPtr.Zero)
                {
                    return -1;
                }
            }
            IntPtr cropPtr;
            int cropW;
            int cropH;
            // The crop panel is optional; without it the native player gets a zero handle and a
            // zero size.
            if (CropPan == null)
            {
                cropPtr = IntPtr.Zero;
                cropW = 0;
                cropH = 0;
            }
            else
            {
                cropPtr = CropPan.Handle;
                cropW = CropPan.Width;
                cropH = CropPan.Height;
            }
            // The player gets the packed array, the playback panel's window handle and size, the
            // item count and the optional crop panel.
            int i = NativeMethods.VideoPlayer(_pMediaItemsArray,
                PlayerPan.Handle, PlayerPan.Width, PlayerPan.Height, _mediaItemsArrayNum,
                cropPtr, cropW, cropH);
            // A zero result means the player accepted the new array; on any other result the
            // previous array is not freed and the new one stays in _pMediaItemsArray.
            if (i == 0)
            {
                // The previous block is released only after the player holds the new one; when the
                // list was null both pointers are the same and nothing is freed.
                if (playedItemsArray != _pMediaItemsArray)
                    Marshal.FreeHGlobal(playedItemsArray);
                // Registers the window that receives player messages, then sends it message 1346
                // with zero arguments.
                NativeMethods.SetMessageHwind(intPtr);
                NativeMethods.SendMessage(intPtr, 1346, 0, IntPtr.Zero);
            }
            return i;
        }
        /// <summary>
        /// Get the current playback time
        /// </summary>
        /// <returns></returns>
        public static long GetCurrentTime()
        {
            // Returns what the native player reports, in the player's own position units.
            long timeLength = 0;
            timeLength = NativeMethods.GetCurrentTime();
            return timeLength;
        }
        /// <summary>
        /// Release the Player Panel related resources
        /// </summary>
        /// <param name="ResourceFilePath">Directory the resources are located in</param>
        /// <param name="FilePath">Targets to be copied the directory</param>
        public static void CopyConvertSWFFile(string ResourceFilePath, string FilePath, int swfType, bool isPreview)
        {
            //Copy the corresponding Folder
            if (Directory.Exists(Application.StartupPath + "\\templates\\std")
                && !Directory.Exists(FilePath + "\\std"))
            {
                // The std folder is copied only when the startup folder has it and the target does
                // not, so an existing copy is never refreshed.
                CopyDirectory(new DirectoryInfo(ResourceFilePath + "\\templates\\std"), new DirectoryInfo(FilePath + "\\std"));
            }
            //Copy the corresponding File
            if (swfType == 2 || isPreview)
            {
                // Type 2 and previews get app.swf; every other case gets app_inner.swf, copied
                // under the name app.swf, and this file is overwritten each time.
                File.Copy(ResourceFilePath + "\\templates\\GenerateData\\app.swf", FilePath + "\\app.swf", true);
            }
            else
            {
                File.Copy(ResourceFilePath + "\\templates\\GenerateData\\app_inner.swf", FilePath + "\\app.swf", true);
            }
            // Existence is checked under the startup folder while the copy reads from
            // ResourceFilePath; the two refer to the same file only when the caller passes the
            // startup folder.
            if (File.Exists(Application.StartupPath + "\\templates\\GenerateData\\Main.swf")
                && !File.Exists(FilePath + "\\" + "Main.swf"))
            {
                File.Copy(ResourceFilePath + "\\templates\\GenerateData\\Main.swf", FilePath + "\\" + "Main.swf", true);
            }
            // The remaining resources are copied once: a file already present in the target is
            // left as it is.
            if (File.Exists(ResourceFilePath + "\\templates\\swfoutofdate.png")
                && !File.Exists(FilePath + "\\" + "swfoutofdate.png"))
            {
                //resource inner img 
                File.Copy(ResourceFilePath + "\\templates\\swfoutofdate.png", FilePath + "\\" + "swfoutofdate.png", true);
            }
             if (File.Exists(ResourceFilePath + "\\templates\\swfwatermark.png")
                && !File.Exists(FilePath + "\\" + "swfwatermark.png"))
            {
                //resource inner img out of date
                File.Copy(ResourceFilePath + "\\templates\\swfwatermark.png", FilePath + "\\" + "swfwatermark.png", true);
            }
            if (File.Exists(ResourceFilePath + "\\combinebase.dll")
                 && !File.Exists(FilePath + "\\" + "combinebase.dll"))
            {
                File.Copy(ResourceFilePath + "\\combinebase.dll", FilePath + "\\" + "combinebase.dll", true);
            }
            if (File.Exists(ResourceFilePath + "\\templates\\std.dll")
                 && !File.Exists(FilePath + "\\" + "std.dll"))
            {
                File.Copy(ResourceFilePath + "\\templates\\std.dll", FilePath + "\\" + "std.dll", true);
            }
            if (File.Exists(ResourceFilePath + "\\templates\\zlib.dll")
                 && !File.Exists(FilePath + "\\" + "zlib.dll"))
            {
                File.Copy(ResourceFilePath + "\\templates\\zlib.dll", FilePath + "\\" + "zlib.dll", true);
            }
            // Preview output also gets the default FLV and picture that DefaultFlvVideo and
            // DefaultFlvPic point to.
            if (isPreview)
            {
                if (File.Exists(ResourceFilePath + "\\templates\\dradalorVtoF.flv")
                    && !File.Exists(FilePath + "\\" + "dradalorVtoF.flv"))
                {
                    File.Copy(ResourceFilePath + "\\templates\\dradalorVtoF.flv", FilePath + "\\" + "dradalorVtoF.flv", true);
                }
                if (File.Exists(ResourceFilePath + "\\templates\\dradalorVtoF.jpg")
                    && !File.Exists(FilePath + "\\" + "dradalorVtoF.jpg"))
                {
                    File.Copy(ResourceFilePath + "\\templates\\dradalorVtoF.jpg", FilePath + "\\" + "dradalorVtoF.jpg", true);
                }
            }

        }
        /// <summary>
        /// Get the current length of the video
        /// </summary>
        /// <returns></returns>
        public static long GetDuration()
        {
            // Returns the native player's duration in its own units.
            long timeLength = 0;
            timeLength = NativeMethods.GetDuration();
            return timeLength;
        }
        /// <summary>
        /// Gets the the collection of a specified index video parameters
        /// </summary>
        /// <param name="ArrayIndex">Collection of Index position in user Generics</param>
        public static MediaItem getItem(int ArrayIndex)
        {
            // Reads a copy of slot ArrayIndex from the shared array; the index must be below the
            // count PlayVideo last packed, since it is not checked.
            MediaItem mc;
            // The step is Marshal.SizeOf(typeof(MediaItem)), so slot 2 starts two structure sizes
            // past the array's start.
            IntPtr pTemp = new IntPtr(_pMediaItemsArray.ToInt64() + Marshal.SizeOf(typeof(MediaItem)) * ArrayIndex);
            mc = (MediaItem)Marshal.PtrToStructure(pTemp, typeof(MediaItem));
            return mc;
        }
        /// <summary>
        /// Copies the given item's settings into each packed slot except ArryIndex, keeping every
        /// slot's own start and end and giving audio fades only to the ends of the sequence.
        /// </summary>
        public static void SetPlayStyle(MediaItem mediaItem, bool isWater = false, int ArryIndex = -1)
        {
            // The fade lengths are saved first because the loop rewrites them on the same local
            // copy for each slot.
            int fadeIn_length = mediaItem.FadeIn_length;
            int fadeOut_length = mediaItem.FadeOut_length;

            for (int i = 0; i < _mediaItemsArrayNum; i++)
            {
                // With -1 no slot is skipped; with three slots and ArryIndex 1, slots 0 and 2 are
                // rewritten and slot 1 keeps its contents.
                if (ArryIndex > -1 && i == ArryIndex)
                {
                    continue;
                }
                IntPtr pTemp = new IntPtr(_pMediaItemsArray.ToInt64() + Marshal.SizeOf(typeof(MediaItem)) * i);
                MediaItem mc = (MediaItem)Marshal.PtrToStructure(pTemp, typeof(MediaItem));
                // Each slot keeps its own time range; only the shared settings come from
                // mediaItem.
                mediaItem.MediaStartPos = mc.MediaStartPos;
                mediaItem.MediaEndPos = mc.MediaEndPos;
                // Slot 0 gets the saved fade-in and the last slot the saved fade-out; a single
                // slot gets both, middle slots neither.
                if (i == 0)
                {
                    //Only the first one keeps the fade-in effect
                    mediaItem.FadeIn_length = fadeIn_length;
                }
                else
                {
                    mediaItem.FadeIn_length = 0;
                }
                if (i == _mediaItemsArrayNum - 1)
                {
                    //Only the last one keeps the fade-out effect
                    mediaItem.FadeOut_length = fadeOut_length;
                }
                else
                {
                    mediaItem.FadeOut_length = 0;
                }
                // Unless a watermark change is being applied, each slot keeps its own watermark
                // change flag instead of the one on mediaItem.
                if (!isWater)
                {
                    //Set the water_flag of the watermark
                    WatermarkInfo _water = mediaItem.WaterMarkInfo;
                    _water.m_changed_flag = mc.WaterMarkInfo.m_changed_flag;
                    mediaItem.WaterMarkInfo = _water;
                }
                //Copy the array modification to the memory
                Marshal.StructureToPtr(mediaItem, pTemp, false);
            }
        }
        /// <summary>
        /// Same pass as SetPlayStyle, but for the video fade lengths rather than the audio ones.
        /// </summary>
        public static void SetVideoTransitionStyle(MediaItem mediaItem, bool isWater = false, int ArryIndex = -1)
        {
            // Saved before the loop, which overwrites them slot by slot on the local copy.
            long fadeIn_length = mediaItem.Video_FadeIn_len;
            long fadeOut_length = mediaItem.Video_FadeOut_len;
            for (int i = 0; i < _mediaItemsArrayNum; i++)
            {
                if (ArryIndex > -1 && i == ArryIndex)
                {
                    continue;
                }
                IntPtr pTemp = new IntPtr(_pMediaItemsArray.ToInt64() + Marshal.SizeOf(typeof(MediaItem)) * i);
                MediaItem mc = (MediaItem)Marshal.PtrToStructure(pTemp, typeof(MediaItem));
                mediaItem.MediaStartPos = mc.MediaStartPos;
                mediaItem.MediaEndPos = mc.MediaEndPos;
                // Only slot 0 keeps the video fade-in; with three slots, slots 1 and 2 are written
                // with 0.
                if (i != 0)
                {
                    //Only the first one keeps the fade-in effect
                    mediaItem.Video_FadeIn_len = 0;
                }
                else
                {
                    mediaItem.Video_FadeIn_len = fadeIn_length;
                }
                // Only the last slot keeps the video fade-out; every earlier slot is written with
                // 0.
                if (i != _mediaItemsArrayNum - 1)
                {
                    //Only the last one keeps the fade-out effect
                    mediaItem.Video_FadeOut_len = 0;
                }
                else
                {
                    mediaItem.Video_FadeOut_len = fadeOut_length;
                }
                // As in SetPlayStyle, each slot's own watermark change flag survives unless
                // isWater is true.
                if (!isWater)
                {
                    //Set the water_flag of the watermark
                    WatermarkInfo _water = mediaItem.WaterMarkInfo;
                    _water.m_changed_flag = mc.WaterMarkInfo.m_changed_flag;
                    mediaItem.WaterMarkInfo = _water;
                }
                //Copy the array modification to the memory
                Marshal.StructureToPtr(mediaItem, pTemp, false);
            }
        }
        /// <summary>
        /// Set the playback progress
        /// </summary>
        /// <param name="start_time">Progress time (according to the total play time )</param>
        /// <returns></returns>
        public static bool SetPlayTime(long start_time)
        {
            // Returns true only when the native player reports 0 for the seek.
            bool ss = false;
            // Any earlier position, including 0 or a negative one, is raised to 1,000,000, one
            // second on the scale FormatTime uses.
            if (start_time < 1000000)
                start_time = 1000000;
            if (NativeMethods.SetCurrentTime(start_time) == 0)
                ss = true;
            return ss;
        }
        #endregion
        /// <summary>
        /// length is a count of UTF-16 bytes, two per ordinary character, not a count of
        /// characters.
        /// </summary>
        public static string TrimString(string src, int length)
        {
            char[] ch = src.ToCharArray();
            byte[] arr = Encoding.Unicode.GetBytes(ch);
            // A string that fits is returned as decoded from its own bytes.
            if (Encoding.Unicode.GetByteCount(src) <= length)
            {
                return Encoding.Unicode.GetString(arr);
            }
            // Otherwise the first length bytes are kept and "..." added: "abcdef" is 12 bytes, so
            // length 6 gives "abc...".
            return Encoding.Unicode.GetString(arr, 0, length) + "...";
        }
        /// <summary>
        /// Set label Center in parent control
        /// </summary>
        /// <param name="lab"></param>
        /// <param name="control"></param>
        public static void SetLabelCenterInControl(Label lab, Control control)
        {
            // Only the horizontal position changes; the shift by one halves the free space, so a
            // 50-wide label in a 200-wide control gets Left 75.
            lab.Left = (control.Width - lab.Width) >> 1;
        }
        /// <summary>
        /// Video playback time format conversion
        /// </summary>
        /// <param name="VideoTimeLength"></param>
        /// <returns></returns>
        public static string FormatTime(long VideoTimeLength)
        {
            // Input counts 1,000,000 per second; dividing first drops any fraction of a second.
            int timeLength = (int)(VideoTimeLength / 1000000);
            int vhour = 0;
            int vmin = 0;
            int vsec = 0;
            // 3725000000 gives 3725 seconds, which is 1 hour, 2 minutes and 5 seconds, printed
            // "01:02:05".
            vhour = timeLength / 3600;
            if ((timeLength % 3600) != 0)
            {
                vmin = (timeLength % 3600) / 60;
            }
            if (((timeLength % 3600) % 60) != 0)
            {
                vsec = (timeLength % 3600) % 60;
            }
            // d2 pads to two digits but lets larger values print in full, so 100 hours shows as
            // "100:00:00".
            return string.Format("{0:d2}:{1:d2}:{2:d2}",
                vhour, vmin, vsec);
        }
        /// <summary>
        /// Change the picture storage format
        /// </summary>
        /// <param name="ResourcePicturePath">Picture original path</param>
        /// <param name="NewPicturePath">The select path</param>
        /// <param name="newFormat">The select format</param>
        /// <returns></returns>
        public static string ResetPicture(string ResourcePicturePath, string NewPicturePath, System.Drawing.Imaging.ImageFormat newFormat, string newFileName = "")
        {
            // Any exception shows its stack trace in a message box and returns the marker text
            // "lose resouce file", so callers must compare against that text rather than catch.
            try
            {
                string newFomatName = "";
                // ImageFormat equality compares format GUIDs, so only the built-in formats listed
                // here get their own extension.
                if (newFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg))
                {
                    newFomatName = "jpg";
                }
                else if (newFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
                {
                    newFomatName = "png";
                }
                else if (newFormat.Equals(System.Drawing.Imaging.ImageFormat.Bmp))
                {
                    newFomatName = "bmp";
                }
                else if (newFormat.Equals(System.Drawing.Imaging.ImageFormat.Emf))
                {
                    newFomatName = "emf";
                }
                else if (newFormat.Equals(System.Drawing.Imaging.ImageFormat.Exif))
                {
                    newFomatName = "exif";
                }
                else if (newFormat.Equals(System.Drawing.Imaging.ImageFormat.Icon))
                {
                    newFomatName = "icon";
                }
                else if (newFormat.Equals(System.Drawing.Imaging.ImageFormat.Tiff))
                {
                    newFomatName = "tiff";
                }
                else if (newFormat.Equals(System.Drawing.Imaging.ImageFormat.Wmf))
                {
                    newFomatName = "wmf";
                }
                else
                {
                    // Any other format falls back to PNG, both for the extension and for the
                    // encoder used below.
                    newFomatName = "png";
                    newFormat = System.Drawing.Imaging.ImageFormat.Png;
                }
                string ResultFilePath = "";
                if (string.IsNullOrEmpty(newFileName))
                {
                    // Without a new name the source's base name is reused, so "a.bmp" converted to
                    // JPEG becomes "a.jpg" in NewPicturePath.
                    ResultFilePath = NewPicturePath + "\\" + Path.GetFileNameWithoutExtension(ResourcePicturePath) + "." + newFomatName;
                }
                else
                {
                    ResultFilePath = NewPicturePath + "\\" + newFileName + "." + newFomatName;
                }
                // When the computed path is the source path itself, the source path is returned
                // and nothing is written.
                if (ResultFilePath == ResourcePicturePath)
                    return ResourcePicturePath;
                if (!Directory.Exists(NewPicturePath))
                {
                    Directory.CreateDirectory(NewPicturePath);
                }
                // An existing file at the target is returned as it stands, without checking its
                // content or format.
                if (File.Exists(ResultFilePath))
                {
                    return ResultFilePath;
                }
                // Reading the bytes into memory first leaves the source file free once they are
                // read.
                Image oldimage = Image.FromStream(new MemoryStream(File.ReadAllBytes(ResourcePicturePath)));
                MemoryStream _tempStream = new MemoryStream();
                //Convert to the selected format 
                oldimage.Save(_tempStream, newFormat);
                // The re-encoded picture is loaded back from memory and saved again in the same
                // format to the result file.
                Image PngImage = Image.FromStream(_tempStream);
                // through a managed stream: under Mono, GDI+ takes a path with backslashes as one file name
                using (FileStream resultStream = File.Create(ResultFilePath))
                    PngImage.Save(resultStream, newFormat);
                return ResultFilePath;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
                return "lose resouce file";
            }
        }
        /// <summary>
        /// Returns the string's UTF-8 bytes, or null for an empty string; a null string throws.
        /// </summary>
        public static byte[] SetStringToUTF8(string resouceString)
        {
            byte[] defaultBytes = null;
            // The default code page count serves only as an emptiness test; the conversion itself
            // goes from UTF-16 to UTF-8.
            int usDefLegNum = Encoding.Default.GetByteCount(resouceString);
            if (usDefLegNum > 0)
            {
                char[] utfChar = resouceString.ToCharArray();
                byte[] utfByte = Encoding.Unicode.GetBytes(utfChar);
                byte[] u8byte = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, utfByte);
                return u8byte;
            }
            return defaultBytes;
        }

        /// <summary>
        /// Type 1 accepts JPG, PNG and BMP headers; any other type value accepts JPG only.
        /// </summary>
        public static bool isPicture(string fileName, int type)
        {
            FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            BinaryReader r = new BinaryReader(fileStream);
            string fileClass = string.Empty;
            bool isPicture = false;
            try
            {
                FileExtension ext;
                byte buffer;
                // The first two bytes are written in decimal and joined as text, so bytes 1 and 23
                // give "123".
                buffer = r.ReadByte();
                fileClass += buffer.ToString();
                buffer = r.ReadByte();
                fileClass += buffer.ToString();
                try
                {
                    // A numeric string that names no member still parses, as an undeclared value,
                    // and then fails every comparison below.
                    ext = (FileExtension)Enum.Parse(typeof(FileExtension), fileClass);
                    if (type == 1)
                    {
                        if (FileExtension.JPG == ext || FileExtension.PNG == ext || FileExtension.BMP == ext)
                        {
                            return true;
                        }
                        return false;
                    }
                    else if (FileExtension.JPG == ext)
                    {
                        return true;
                    }
                    return false;
                }
                catch
                {
                    isPicture = false;
                }
                return isPicture;
            }
            catch (Exception ex)
            {
                // A file shorter than two bytes makes ReadByte throw, and that exception reaches
                // the caller.
                throw ex;
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                    r.Close();
                }
            }
        }

        #region 操作文档
        /// <summary>
        /// Reads the whole text of a file
        /// </summary>
        /// <param name="FilePath"></param>
        /// <returns></returns>
        public static string GetFileInfo(string FilePath)
        {
            // A missing or unreadable file returns an empty string, because errors are swallowed.
            string resultBody = string.Empty;
            StreamReader str = null;
            try
            {
                // StreamReader picks the encoding from a byte order mark when one is present and
                // reads UTF-8 otherwise.
                str = new StreamReader(FilePath);
                string szLine = str.ReadToEnd();
                if (!string.IsNullOrEmpty(szLine))
                {
                    resultBody = szLine;
                }
            }
            catch
            {
            }
            finally
            {
                if (str != null)
                {
                    str.Close();
                    str.Dispose();
                }
            }
            return resultBody;
        }
        /// <summary>
        /// Creates the file or replaces its content, writing UTF-8 text.
        /// </summary>
        public static void WriteFile(string FilePath, string FileInfo)
        {
            using (StreamWriter sw = File.CreateText(FilePath))
            {
                sw.Write(FileInfo);
                sw.Close();
            }
        }
        #endregion

        #region visual studio object
        /// <summary>
        /// Tables keyed by string that last for the whole process; this class only creates them.
        /// </summary>
        public static Dictionary<string, MediaItem> listMediaItem = new Dictionary<string, MediaItem>();
        public static Dictionary<string, ConvertOption> listConvertOption = new Dictionary<string, ConvertOption>();
        public static Dictionary<string, FPMUIGroupOption> listConvertGroupOption = new Dictionary<string, FPMUIGroupOption>();
        public static Dictionary<string, IntPtr> listConvertGroupOptionIntptr = new Dictionary<string, IntPtr>();
        public static System.Collections.Generic.List<PlayListItem> listConvertItem = new System.Collections.Generic.List<PlayListItem>();

        /// <summary>
        /// A second set of group option tables, kept apart from the listConvert tables above.
        /// </summary>
        public static Dictionary<string, IntPtr> dicVideoGroupOptionIntPtr = new Dictionary<string, IntPtr>();
        public static Dictionary<string, FPMUIGroupOption> dicVideoGroupOption = new Dictionary<string, FPMUIGroupOption>();
        public static Dictionary<string, ConvertOption> dicVideoConverFLVOption = new Dictionary<string, ConvertOption>();
        public static Dictionary<string, bool> dicVideoProportional = new Dictionary<string, bool>();
        public static System.Collections.Generic.List<string> listTitle = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Starts empty and is not set within this class.
        /// </summary>
        public static string PlayFilePath = "";
        /// <summary>
        /// The product folder under the user's pictures, fixed when the class is first used.
        /// </summary>
        public static string TempPicturePath = Environment.GetFolderPath(
            Environment.SpecialFolder.MyPictures) + "\\" + ReleaseInfo.ProductName;

        #endregion
        #region Define global variable

        /// <summary>
        /// The installation directory of the software
        /// </summary>
        public static string InstallPath = Environment.GetFolderPath(
            Environment.SpecialFolder.Personal) +
            "\\" + ReleaseInfo.ProductName;

        /// <summary>
        /// Player and video state start at Default and Single until set.
        /// </summary>
        public static Player_Status playStatus = Player_Status.Default;
        public static Video_State video_State = Video_State.Single;
        #endregion
        #region pic
        /// <summary>
        /// Picture extensions as plain lower-case names without dots.
        /// </summary>
        public static string[] picTypeName = { "png", "jpeg", "bmp", "jpg" };
        /// <summary>
        /// ClipPicture uses this both to pick numbered files and to name the new one, so changing
        /// it restarts numbering at 00000 for the new extension.
        /// </summary>
        public static string pictureExtension = "png";
        /// <summary>
        /// Starts as false.
        /// </summary>
        public static bool isFinish = false;//judge converter is finish,
        #endregion
        #region out of date image
        /// <summary>
        /// Thumbnail folder under the same product folder as PhotoSavePath.
        /// </summary>
        public static string ThumbnailPath = Environment.GetFolderPath(
            Environment.SpecialFolder.MyPictures) + "\\" + ReleaseInfo.ProductName + "\\Thumbnail";
        /// <summary>
        /// Under the system temporary folder; GetTempPath ends with a separator, so the product
        /// name is appended directly.
        /// </summary>
        public static string PreviewOutPutPath = System.IO.Path.GetTempPath() + ReleaseInfo.ProductName;

        /// <summary>
        /// The unmanaged block of MediaItem structures the native player was last given; PlayVideo
        /// allocates and frees it, while getItem and the style setters read and rewrite its slots.
        /// </summary>
        private static IntPtr _pMediaItemsArray = System.IntPtr.Zero;
        /// <summary>
        /// Number of packed slots in _pMediaItemsArray; the style setters loop over this many
        /// slots.
        /// </summary>
        private static int _mediaItemsArrayNum = 0;
        #endregion
        /// <summary>
        /// Signature of a hook callback: a code, a 32-bit wParam and a pointer-sized lParam,
        /// returning an int.
        /// </summary>
        public delegate int HookProc(int nCode, Int32 wParam, IntPtr lParam);

        #region vaiable
        /// <summary>
        /// Left, top, width and height, the layout GetControlBackgroundImage expects for its
        /// region.
        /// </summary>
        public static int[] step1and2FormSize = new int[] { 0, 0, 720, 472 };
        public static int[] step3FormSize = new int[] { 0, 0, 965, 623 };
        /// <summary>
        /// Both start at 0 until a caller sets them.
        /// </summary>
        public static double customFormWebBrowserWidth = 0;
        public static double customFormWebBrowserHeight = 0;
        #endregion

        /// <summary>
        /// File types identified by their first two bytes
        /// </summary>
        public enum FileExtension
        {
            /// <summary>
            /// Each value is matched against the decimal digits of a file's first two bytes joined
            /// as text, which is how isPicture builds its key.
            /// </summary>
            BMP = 6677,
            JPG = 255216,
            GIF = 7173,
            PNG = 13780,
            SWF = 6787,
            RAR = 8297,
            ZIP = 8075,
            _7Z = 55122,
            EXE = 7790,
            TIF = 1229531648,
            VALIDFILE = 9999999,
        }
    }
}
