/*
 * Interop declarations for subtitle transition templates held by VideoBuilder.dll. A sequential
 * Unicode struct describes one template and embeds a GUID layout and a delegate for a native
 * factory function. The extern functions count, fetch, look up, add, delete, load and save
 * templates, and create transition items and thumbnails. Functions returning IntPtr hand back raw
 * native pointers that these declarations do not marshal.
 */
using System;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    public class SubtiteTemplate
    {
        #region define
        /// <summary>
        /// When the struct is marshaled from native memory, the function pointer in m_lpfnNew
        /// becomes an instance of this delegate type.
        /// </summary>
        public delegate IntPtr PSubtitleCreateInstance(IntPtr pSubtitle, ref SubtitleTemplate pTemplate, IntPtr lpParameter, ref byte Buffer, int Width, int Height, long Duration, int Reverse);

        /// <summary>
        /// Sequential layout keeps the fields in declaration order, so reordering or resizing any
        /// field shifts every later offset the native side reads. Unicode makes m_Name UTF-16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SubtitleTemplate
        {
            /// <summary>
            /// This is an inline buffer of 64 UTF-16 characters (128 bytes), including the
            /// terminating null, so longer names are cut off when marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NativeConstants.MAX_VF_NAME)]
            public string m_Name;
            public GUID m_ClsID;
            public PSubtitleCreateInstance m_lpfnNew;
            public int m_vtt;
            public IntPtr m_pParameter;
            public int m_cbParameter;
            public int m_bDialogbox;
            /// <summary>
            /// A C# long is 64 bits wide, unlike the int Duration that CreateVideoTransitionItem
            /// takes.
            /// </summary>
            public long m_Duration;
            public int m_CanReverse;
            public int m_Reverse;
            public GUID m_ParentClsID;
        }

        public struct HWND__
        {
            public int unused;
        }

        public struct HBITMAP__
        {
            public int unused;
        }

        /// <summary>
        /// Data4 is an inline array of 8 bytes, so the whole layout is 4 + 2 + 2 + 8 = 16 bytes.
        /// </summary>
        public struct GUID
        {
            public uint Data1;
            public ushort Data2;
            public ushort Data3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Data4;
        }
        #endregion
        #region NativeConstants
        public class NativeConstants
        {
            public const int STT_FADE = 0;
            public const int STT_SLIDE = 1;
            public const int STT_3D = 2;
            public const int STT_CUSTOM = 3;
            public const int STT_UTILITY = 4;
            /// <summary>
            /// Equals one past the last category value, so valid categories are 0 to 4.
            /// </summary>
            public const int STT_MAX = 5;
            public const int MAX_VF_NAME = 64;
        }
        #endregion
        #region NativeMethods
        public class NativeMethods
        {
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int SubtitleTemplateGetCount();

            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr SubtitleTemplateGet(int index);

            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr SubtitleTemplateByGUID(GUID Clsid);

            /// <summary>
            /// With ref, a marshaled copy is passed by pointer, and any changes are copied back
            /// afterwards.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int SubtitleTemplateIndexOf(ref SubtitleTemplate pTemplate);

            /// <summary>
            /// Passing ref to a single byte hands over its address, so a buffer is passed as ref to
            /// its first element.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr CreateVideoTransitionItem(IntPtr pSubtitle, GUID Clsid, IntPtr lpParameter, ref byte Buffer, int Width, int Height, int Duration);

            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern void SubtitleTemplateAdd(ref SubtitleTemplate p);

            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern void SubtitleTemplateDelete(GUID Clsid);

            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern void SubtitleTemplateLoad();

            /// <summary>
            /// Unlike the by-value GUID parameters above, this passes the 16-byte GUID by pointer.
            /// </summary>
            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr CreateTransitionThumbnail(ref GUID Clsid);

            [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
            public static extern int SubtitleTemplateSaveAs(IntPtr p, IntPtr hwndParent);
        }
        #endregion
    }
}
