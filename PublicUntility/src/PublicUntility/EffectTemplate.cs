/*
 * Declares the calls into a native video-effect template library: category and focus constants,
 * the Effect record laid out as the native side reads it, the creation callback signature, and
 * StdCall imports. Managed code passes GUIDs to look up, create or delete effects and gets raw
 * native pointers back. None of the imports copy results into managed structures, so callers
 * convert the returned pointers themselves. EffectTemplate itself only groups these nested types.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    public class EffectTemplate
    {
        public EffectTemplate()           //构造函数
        {
        }

        /// <summary>
        /// VET_ values 0 to 13 are the categories that m_vet holds, and VET_MAX, 14, is one past
        /// the last of them. FOUCS_TYPE_ values are for m_FoucsType, and MAX_VF_NAME matches the
        /// 64-character name buffer in Effect.
        /// </summary>
        public class NativeConstants
        {
            /// VET_ADJUST -> 0
            public const int VET_ADJUST = 0;

            /// VET_FRAME -> 1
            public const int VET_FRAME = 1;

            /// VET_SCENE -> 2
            public const int VET_SCENE = 2;

            /// VET_SCENE_3D -> 3
            public const int VET_SCENE_3D = 3;

            /// VET_DISTORTION -> 4
            public const int VET_DISTORTION = 4;

            /// VET_ANIMATION -> 5
            public const int VET_ANIMATION = 5;

            /// VET_FILTER -> 6
            public const int VET_FILTER = 6;

            /// VET_FACE -> 7
            public const int VET_FACE = 7;

            /// VET_ACCESSORY -> 8
            public const int VET_ACCESSORY = 8;

            /// VET_BACKGROUND -> 9
            public const int VET_BACKGROUND = 9;

            /// VET_EMOTION -> 10
            public const int VET_EMOTION = 10;

            /// VET_CUSTOM -> 11
            public const int VET_CUSTOM = 11;

            /// VET_UTILITY -> 12
            public const int VET_UTILITY = 12;

            /// VET_NO_VISUAL -> 13
            public const int VET_NO_VISUAL = 13;

            /// VET_MAX -> 14
            public const int VET_MAX = 14;

            /// FOUCS_TYPE_NONE -> 0
            public const int FOUCS_TYPE_NONE = 0;

            /// FOUCS_TYPE_RECT -> 1
            public const int FOUCS_TYPE_RECT = 1;

            /// FOUCS_TYPE_POINT -> 2
            public const int FOUCS_TYPE_POINT = 2;

            /// MAX_VF_NAME -> 64
            public const int MAX_VF_NAME = 64;
        }

        /// <summary>
        /// C# structs default to sequential layout, so these fields are marshaled in declaration
        /// order, both inside Effect and when passed to the imports.
        /// </summary>
        public struct GUID
        {

            public uint Data1;

            public ushort Data2;

            public ushort Data3;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Data4;
        }

        /// <summary>
        /// Sequential Unicode layout keeps the field order and makes m_Name an inline buffer of 64
        /// UTF-16 characters; a longer name is cut to 63 characters plus the terminator when
        /// marshaled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct Effect
        {

            /// TCHAR[64]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = NativeConstants.MAX_VF_NAME)]
            public string m_Name;

            /// GUID
            public GUID m_ClsID;

            /// PVideoEffectCreateInstance
            public PVideoEffectCreateInstance m_lpfnNew;

            public int m_vet;

            /// <summary>
            /// Passed as a bare pointer; the marshaler neither follows nor copies what it points
            /// to.
            /// </summary>
            public IntPtr m_pParameter;

            public int m_cbParameter;

            public int m_bDialogbox;

            /// int
            public int m_FoucsType;

            /// int
            public int m_AutoDialogbox;

            /// GUID
            public GUID m_ParentClsID;
        }

        /// <summary>
        /// Signature of the native creation callback held in Effect.m_lpfnNew; Duration is long so
        /// that it matches the 64-bit LONGLONG. A delegate handed to native code must stay
        /// referenced from managed code for as long as native code may call it, or the garbage
        /// collector can reclaim it.
        /// </summary>
        public delegate IntPtr PVideoEffectCreateInstance(ref Effect pTemplate, IntPtr lpParameter, ref byte VideoBuffer, int Width, int Height, long Duration);

        public struct HBITMAP__
        {

            /// int
            public int unused;
        }

        public struct HWND__
        {

            /// int
            public int unused;
        }

        /// <summary>
        /// All imports use StdCall. Those returning IntPtr, such as EffectTemplateGet and
        /// CreateVideoEffectItem, hand back native pointers that this code neither frees nor
        /// converts. CreateTemplateThumbnail takes the GUID by reference, unlike the others.
        /// EffectTemplateSaveAs takes raw pointers, so hwndParent can be a form's Handle.
        /// </summary>
        public class NativeMethods
        {

            /// Return Type: int
            [DllImportAttribute("VideoBuilder.dll", EntryPoint = "EffectTemplateGetCount", CallingConvention = CallingConvention.StdCall)]
            public static extern int EffectTemplateGetCount();

            /// Return Type: EffectTemplate*
            ///index: int
            [DllImportAttribute("VideoBuilder.dll", EntryPoint = "EffectTemplateGet", CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr EffectTemplateGet(int index);

            /// Return Type: EffectTemplate*
            ///Clsid: GUID
            [DllImportAttribute("VideoBuilder.dll", EntryPoint = "EffectTemplateByGUID", CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr EffectTemplateByGUID(EffectTemplate.GUID Clsid);

            /// Return Type: int
            ///pTemplate: EffectTemplate*
            [DllImportAttribute("VideoBuilder.dll", EntryPoint = "EffectTemplateIndexOf", CallingConvention = CallingConvention.StdCall)]
            public static extern int EffectTemplateIndexOf(ref EffectTemplate.Effect pTemplate);

            /// Return Type: VideoEffect*
            ///Clsid: GUID
            ///lpParameter: void*
            ///VideoBuffer: BYTE*
            ///Width: int
            ///Height: int
            ///Duration: LONGLONG
            [DllImportAttribute("VideoBuilder.dll", EntryPoint = "CreateVideoEffectItem", CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr CreateVideoEffectItem(EffectTemplate.GUID Clsid, IntPtr lpParameter, ref byte VideoBuffer, int Width, int Height, long Duration);

            /// Return Type: void
            ///p: EffectTemplate*
            [DllImportAttribute("VideoBuilder.dll", EntryPoint = "EffectTemplateAdd", CallingConvention = CallingConvention.StdCall)]
            public static extern void EffectTemplateAdd(ref EffectTemplate.Effect p);

            /// Return Type: void
            ///Clsid: GUID
            [DllImportAttribute("VideoBuilder.dll", EntryPoint = "EffectTemplateDelete", CallingConvention = CallingConvention.StdCall)]
            public static extern void EffectTemplateDelete(EffectTemplate.GUID Clsid);

            /// Return Type: void
            [DllImportAttribute("VideoBuilder.dll", EntryPoint = "EffectTemplateLoad", CallingConvention = CallingConvention.StdCall)]
            public static extern void EffectTemplateLoad();

            /// Return Type: HBITMAP*
            ///Clsid: GUID*
            [DllImportAttribute("VideoBuilder.dll", EntryPoint = "CreateTemplateThumbnail", CallingConvention = CallingConvention.StdCall)]
            public static extern IntPtr CreateTemplateThumbnail(ref EffectTemplate.GUID Clsid);

            /// Return Type: int
            ///p: EffectTemplate*
            ///hwndParent: HWND*
            [DllImportAttribute("VideoBuilder.dll", EntryPoint = "EffectTemplateSaveAs", CallingConvention = CallingConvention.StdCall)]
            public static extern int EffectTemplateSaveAs(IntPtr p, IntPtr hwndParent);
        }
    }
}
