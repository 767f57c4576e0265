namespace Dradalor.Client.VideoToFlash.Properties
{

    /// <summary>
    ///   Một lớp tham chiếu chuỗi được bản địa hóa, được địa phương hóa, v.v.
    /// </summary>
    // Lớp này do trình tạo lớp như StronglyTypedResourceBuilder
    // được lớp tạo bằng ResGen hoặc Visual Studio.
    // Để thêm hoặc loại bỏ thành viên, hãy chỉnh sửa tệp .ResX, sau đó chạy lại ResGen
    // với tùy chọn /str hoặc xây dựng lại dự án VS của bạn.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        ///   Trả về thể hiện System.Resources.ResourceManager được lưu trong bộ nhớ cache bởi lớp này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dradalor.Client.VideoToFlash.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Ghi đè thuộc tính CurrentUICulture của luồng hiện tại cho tất cả
        ///   các tra cứu tài nguyên bằng lớp Resource ngữ nghĩa mạnh mẽ này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Check
        {
            get
            {
                object bm = ResourceManager.GetObject("Check", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Converting
        {
            get
            {
                object bm = ResourceManager.GetObject("Converting", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu một chuỗi bản địa hóa tương tự DefineReleaseInfo.
        /// </summary>
        internal static string DefineReleaseInfo
        {
            get
            {
                return ResourceManager.GetString("DefineReleaseInfo", resourceCulture);
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Down
        {
            get
            {
                object bm = ResourceManager.GetObject("Down", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap error
        {
            get
            {
                object bm = ResourceManager.GetObject("error", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ErrorConvert
        {
            get
            {
                object bm = ResourceManager.GetObject("ErrorConvert", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Information
        {
            get
            {
                object bm = ResourceManager.GetObject("Information", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Merge
        {
            get
            {
                object bm = ResourceManager.GetObject("Merge", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Question
        {
            get
            {
                object bm = ResourceManager.GetObject("Question", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Right
        {
            get
            {
                object bm = ResourceManager.GetObject("Right", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Slide
        {
            get
            {
                object bm = ResourceManager.GetObject("Slide", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SuccessConvert
        {
            get
            {
                object bm = ResourceManager.GetObject("SuccessConvert", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UnCheck
        {
            get
            {
                object bm = ResourceManager.GetObject("UnCheck", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UnMerge
        {
            get
            {
                object bm = ResourceManager.GetObject("UnMerge", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WaitConver
        {
            get
            {
                object bm = ResourceManager.GetObject("WaitConver", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }

        /// <summary>
        ///   Tra cứu tài nguyên hình ảnh được bản địa hóa cho System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap warn
        {
            get
            {
                object bm = ResourceManager.GetObject("warn", resourceCulture);
                return ((System.Drawing.Bitmap)(bm));
            }
        }
    }
}
