/*
 * Handlers for the Customize form's overlay, head, tail and background settings. Each copies
 * control values into shared option objects: videoCurrUsedDecorateOption for the overlay,
 * videoCurrUsedHeadOption and videoCurrUsedTailOption for the head and tail segments, and
 * videoCurrUsedPlayOption for the background. The overlay is positioned inside the hosted web
 * page. C# reads its placement back through the page's getObjInfo script and sends new content
 * through setText or setImage. Head and tail edits usually end by calling PreviewSWFMedia, and the
 * isCanPreview flag blocks some of them while that preview is busy. Label hover painting and
 * window dragging are also handled here.
 */
namespace Dradalor.Client.VideoToFlash
{
    using CommonClassLibrary.Win32Api;
    using CustControls;
    using Dradalor.Controls;
    using LORMETO.Controls;
    using LORMETO.FaceManager;
    using LORMETO.MessagePro;
    using ProFile.Controls;
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    public partial class Customize : FormBase
    {
        /// <summary>
        /// Reads the overlay's current placement from the page, redraws the image there, and stores
        /// the same values in both TempDecorateOption and videoCurrUsedDecorateOption so the two
        /// stay equal. When the page returns nothing (no document, or a null script result), it
        /// uses a default top-left box of 80 by 70 at offset 0,0.
        /// </summary>
        private void SaveImageData()
        {
            object obj2 = this.webBrowser.Document?.InvokeScript("getObjInfo", null);
            if (obj2 != null)
            {
                // The script result is read as comma-separated fields: origin, left, top, width
                // and height. It must have at least five fields or the indexing below throws.
                string[] str = obj2.ToString().Split(new char[] { ',' });
                this.SetImage(this.Decorate_Image_TextBox.Text, str[0], str[1], str[2], str[3], str[4], this.webBrowser.Width.ToString(), this.webBrowser.Height.ToString());
                // The fields are parsed with the invariant culture so a dot is always the decimal
                // separator. The cast to int truncates, so "12.7" is stored as 12 and "-3.9" as
                // -3.
                this.TempDecorateOption.Offsettop = videoCurrUsedDecorateOption.Offsettop = (int) double.Parse(str[2], CultureInfo.InvariantCulture);
                this.TempDecorateOption.OffsetLeft = videoCurrUsedDecorateOption.OffsetLeft = (int) double.Parse(str[1], CultureInfo.InvariantCulture);
                this.TempDecorateOption.Width = videoCurrUsedDecorateOption.Width = (int) double.Parse(str[3], CultureInfo.InvariantCulture);
                this.TempDecorateOption.Height = videoCurrUsedDecorateOption.Height = (int) double.Parse(str[4], CultureInfo.InvariantCulture);
                this.TempDecorateOption.Origin = videoCurrUsedDecorateOption.Origin = str[0];
                this.TempDecorateOption.FilePath = videoCurrUsedDecorateOption.FilePath = this.Decorate_Image_TextBox.Text;
            }
            else
            {
                // The default box matches the one used when switching to image mode, so an overlay
                // placed without page data always starts in the same spot.
                this.SetImage(this.Decorate_Image_TextBox.Text, "top-left", "0", "0", "80", "70", this.webBrowser.Width.ToString(), this.webBrowser.Height.ToString());
                this.TempDecorateOption.Offsettop = videoCurrUsedDecorateOption.Offsettop = 0;
                this.TempDecorateOption.OffsetLeft = videoCurrUsedDecorateOption.OffsetLeft = 0;
                this.TempDecorateOption.Width = videoCurrUsedDecorateOption.Width = 80;
                this.TempDecorateOption.Height = videoCurrUsedDecorateOption.Height = 70;
                this.TempDecorateOption.Origin = videoCurrUsedDecorateOption.Origin = "top-left";
                this.TempDecorateOption.FilePath = videoCurrUsedDecorateOption.FilePath = this.Decorate_Image_TextBox.Text;
            }
            // When a native buffer has been set up, the updated option struct is copied into it so
            // native code sees the new placement. The false flag means the buffer's previous
            // contents are not freed first.
            if (this.ptrInsertDecorate != IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.StructureToPtr(videoCurrUsedDecorateOption, this.ptrInsertDecorate, false);
            }
        }

        /// <summary>
        /// The text is saved only when the chosen color really differs from the text box's current
        /// color, which avoids redrawing the page for a no-op color pick.
        /// </summary>
        private void Decorate_Text_ColorIB_ChangColor(object sender, EventArgs e)
        {
            if (this.Decorate_Text_TextBox.ForeColor != this.Decorate_Text_ColorIB.SetColor)
            {
                this.Decorate_Text_TextBox.ForeColor = this.Decorate_Text_ColorIB.SetColor;
                this.SaveTextData();
            }
        }
        /// <summary>
        /// Text longer than 0x400 (1024) characters is ignored, and the option keeps its last
        /// accepted value. The text is stored in FilePath with FileType 4, the value this file
        /// pairs with text content.
        /// </summary>
        private void Decorate_Text_TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.Decorate_Text_TextBox.Text.Length <= 0x400)
            {
                // This equality check means retyping identical text does not trigger another
                // SaveTextData.
                if (videoCurrUsedDecorateOption.FilePath != this.Decorate_Text_TextBox.Text)
                {
                    videoCurrUsedDecorateOption.FileType  = 4;
                    videoCurrUsedDecorateOption.FilePath = this.Decorate_Text_TextBox.Text;
                    this.SaveTextData();
                }
            }
        }

        /// <summary>
        /// Both overlay radio buttons share this handler. The branch is chosen by the sender's
        /// Name, not its Checked state, and each branch sets both buttons' Checked values
        /// explicitly.
        /// </summary>
        private void Decorate_TextCheck_RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            NewRadioButton button = sender as NewRadioButton;
            if (button != null)
            {
                if (button.Name == "Decorate_TextCheck_RadioButton")
                {
                    this.isText = true;
                    videoCurrUsedDecorateOption.FileType = 4;
                    videoCurrUsedDecorateOption.Duration = defalutFlvMediaLength;
                    this.Decorate_Text_TextBox.Enabled = true;
                    this.Decorate_TextChange_IB.Enabled = true;
                    this.Decorate_Image_TextBox.ReadOnly = true;
                    this.Decorate_Text_TextBox.ReadOnly =  false;
                    this.Decorate_TextCheck_RadioButton.Checked = true;
                    this.Decorate_ImageCheck_RadioButton.Checked =  false;
                    this.Decorate_Text_ColorIB.Enabled = true;
                    // Reading the current box before redrawing lets the text take the image's
                    // place and size. If the page returns nothing, no text is drawn.
                    object obj2 = this.webBrowser.Document?.InvokeScript("getObjInfo", null);
                    if (obj2 != null)
                    {
                        string[] start = obj2.ToString().Split(new char[] { ',' });
                        // The color is sent as a signed ARGB integer in decimal. For example,
                        // opaque red (0xFFFF0000) becomes "-65536". The font size and style go as
                        // their default string forms.
                        this.SetText(this.Decorate_Text_TextBox.Text, this.lbl_DecorateVisible.Font.Name, this.lbl_DecorateVisible.Font.Size.ToString(), this.Decorate_Text_ColorIB.SetColor.ToArgb().ToString(), this.lbl_DecorateVisible.Font.Style.ToString(), start[0], start[1], start[2], start[3], start[4], this.webBrowser.Width.ToString(), this.webBrowser.Height.ToString());
                    }
                }
                else if (button.Name == "Decorate_ImageCheck_RadioButton")
                {
                    videoCurrUsedDecorateOption.Duration = defalutFlvMediaLength;
                    videoCurrUsedDecorateOption.FileType = 3;
                    this.Decorate_Text_TextBox.ReadOnly = true;
                    this.Decorate_TextChange_IB.Enabled = false;
                    this.Decorate_Image_TextBox.ReadOnly = true;
                    this.isText = false;
                    this.Decorate_TextCheck_RadioButton.Checked = false;
                    this.Decorate_ImageCheck_RadioButton.Checked  =true;
                    this.Decorate_Text_ColorIB.Enabled = false;
                    // Image mode mirrors the text branch: it draws at the page's reported box if
                    // there is one, otherwise at the 80 by 70 top-left default.
                    object obj3 = this.webBrowser.Document?.InvokeScript("getObjInfo", null);
                    if (obj3 != null)
                    {
                        string[] objInfo = obj3.ToString().Split(new char[] { ',' });
                        this.SetImage(this.Decorate_Image_TextBox.Text, objInfo[0], objInfo[1], objInfo[2], objInfo[3], objInfo[4], this.webBrowser.Width.ToString(), this.webBrowser.Height.ToString());
                    }
                    else
                    {
                        this.SetImage(this.Decorate_Image_TextBox.Text, "top-left", "0", "0", "80", "70", this.webBrowser.Width.ToString(), this.webBrowser.Height.ToString());
                    }
                }
                // The image picker and click URL box stay usable only while image mode is selected
                // and the overlay add checkbox is checked.
                this.Decorate_ImageChange_IB.Enabled = this.Decorate_ImageCheck_RadioButton.Checked && this.Decorate_Add_CheckBox.Checked;
                this.Decorate_Url_TextBox.Enabled = this.Decorate_ImageCheck_RadioButton.Checked && this.Decorate_Add_CheckBox.Checked;
            }
        }

        /// <summary>
        /// The chosen font is applied to the option, the preview label and the text box, then
        /// saved. A null result from the font dialog leaves everything unchanged.
        /// </summary>
        private void Decorate_TextChange_IB_Click(object sender, EventArgs e)
        {
            System.Drawing.Font font = this.GetFontByDialog(this.lbl_DecorateVisible.Font);
            if (font != null)
            {
                videoCurrUsedDecorateOption.FileType = 4;
                videoCurrUsedDecorateOption.FontName = font.Name;
                // The size is rounded up to a whole number. For example, 10.5 becomes 11 and 12
                // stays 12. The string round trip uses the current culture both ways, so it parses
                // back correctly.
                videoCurrUsedDecorateOption.FontSize = int.Parse(Math.Ceiling(double.Parse(font.Size.ToString())).ToString());
                videoCurrUsedDecorateOption.FontStyle = this.GetTextStr(font);
                this.lbl_DecorateVisible.Font = font;
                this.Decorate_Text_TextBox.Font = font;
                this.SaveTextData();
            }
        }

        /// <summary>
        /// A null or empty path from the picker means nothing was chosen, and the handler does
        /// nothing.
        /// </summary>
        private void Decorate_ImageChange_IB_Click(object sender, EventArgs e)
        {
            string imageFilePath = this.GetImageFilePath();
            if ((imageFilePath != null) && (imageFilePath != ""))
            {
                videoCurrUsedDecorateOption.FileType  = 3;
                // The read-only flag is lifted only while the picked path is written into the box,
                // so the path can only be set here.
                this.Decorate_Image_TextBox.ReadOnly  =false;
                this.Decorate_Image_TextBox.Text = imageFilePath;
                this.Decorate_Image_TextBox.ReadOnly = true;
                // SaveImageData runs only for a different file, so picking the same image again
                // does not redraw or re-marshal the option.
                if (videoCurrUsedDecorateOption.FilePath != this.Decorate_Image_TextBox.Text)
                {
                    videoCurrUsedDecorateOption.FilePath  = this.Decorate_Image_TextBox.Text;
                    this.SaveImageData();
                }
            }
        }

        /// <summary>
        /// URLs longer than 1024 characters are ignored. Every accepted URL also sets the click
        /// target to "_blank".
        /// </summary>
        private void Decorate_Url_TextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.Decorate_Url_TextBox.Text.Length <= 0x400)
            {
                videoCurrUsedDecorateOption.ClickURL = this.Decorate_Url_TextBox.Text;
                videoCurrUsedDecorateOption.ClickTarget = "_blank";
            }
        }

        /// <summary>
        /// Sends the text and its style and placement to the page's setText script, with
        /// videoConverOption.Width and Height as the size arguments. It returns 1 only when the
        /// script answers "1". A missing document, a null answer or any other answer gives 0.
        /// </summary>
        private int SetText(string text, string FontName, string FontSize, string FontColor, string FontStyle, string Origin, string Left, string Top, string Width, string Height, string BrowserWidth, string BrowserHeight)
        {
            object obj2 = this.webBrowser.Document?.InvokeScript("setText", new object[] { text, FontName, FontSize, FontColor, FontStyle, Origin, Left, Top, Width, Height, videoConverOption.Width, videoConverOption.Height });
            if (obj2 != null)
            {
                string str = obj2.ToString();
                if (str == "1")
                {
                    return int.Parse(str);
                }
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// The path passes through CheckImageFile before reaching the page's setImage script. The
        /// return value follows the same rule as SetText: 1 only for a "1" answer, otherwise 0.
        /// </summary>
        private int SetImage(string FilePath, string Origin, string Left, string Top, string ImageWidth, string ImageHeight, string BrowserWidth, string BrowserHeight)
        {
            FilePath = this.CheckImageFile(FilePath);
            object obj2 = this.webBrowser.Document?.InvokeScript("setImage", new object[] { FilePath, Origin, Left, Top, ImageWidth, ImageHeight, videoConverOption.Width, videoConverOption.Height });
            if (obj2 != null)
            {
                string str = obj2.ToString();
                if (str == "1")
                {
                    return int.Parse(str);
                }
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Clears the stored rectangle to Rectangle.Empty.
        /// </summary>
        private void reset()
        {
            this.rect = System.Drawing.Rectangle.Empty;
        }

        private void lmenu_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void lmenu_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void lmenu_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Paints the label's hover state. The label's AccessibleDefaultActionDescription string
        /// works as a hover flag, which the MouseEnter and MouseLeave handlers set.
        /// </summary>
        private void lmenu_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics graphics = e.Graphics;
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            Label label = (Label) sender;
            // Convert.ToBoolean accepts "True" and "false" in any case. A null string counts as
            // false, so a label that was never hovered gets no frame.
            if (Convert.ToBoolean(label.AccessibleDefaultActionDescription))
            {
                // While hovered, a dotted 3-pixel blue frame is drawn one pixel inside the label's
                // bounds.
                using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Blue, 3f))
                {
                pen.DashStyle =  System.Drawing.Drawing2D.DashStyle.Dot;
                graphics.DrawRectangle(pen, 0, 0, label.Width - 1, label.Height - 1);
                }
            }
            if (!Convert.ToBoolean(label.AccessibleDefaultActionDescription))
            {
                // When not hovered, the label area is filled with a transparent brush.
                using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(System.Drawing.Color.Transparent))
                {
                graphics.FillRectangle(brush, 0, 0, label.Width - 1, label.Height - 1);
                }
            }
        }

        private void lmenu_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the flag and invalidating the label makes Paint run again and drop the
            // frame.
            base.Cursor = System.Windows.Forms.Cursors.Default;
            ((Label) sender).AccessibleDefaultActionDescription = "false";
            ((Label) sender).Invalidate();
        }

        private void lmenu_MouseEnter(object sender, EventArgs e)
        {
            // The flag is stored as the string "True" so lmenu_Paint can parse it. Invalidate
            // forces an immediate repaint with the frame.
            base.Cursor = System.Windows.Forms.Cursors.Hand;
            ((Label) sender).AccessibleDefaultActionDescription = "True";
            ((Label) sender).Invalidate();
        }

        private void Panel_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing the left button releases the mouse capture and sends WM_SYSCOMMAND with
            // 0xF012 (SC_MOVE plus HTCAPTION) to the top-level window. Windows then drags that
            // window as if its caption had been grabbed.
            if (e.Button == MouseButtons.Left)
            {
                ApiFunction.ReleaseCapture();
                Control topLevel = base.TopLevelControl;
                ApiFunction.SendMessage(topLevel.Handle, WindowsMessage.WM_SYSCOMMAND, 0xf012, 0);
            }
        }

        /// <summary>
        /// Flips isAddHead first, then rolls it back if a preview is being generated. That way the
        /// flag and the checkbox end up matching in both paths.
        /// </summary>
        private void Head_Add_CheckBox_Click(object sender, EventArgs e)
        {
            this.isAddHead = !this.isAddHead;
            if (!this.isCanPreview)
            {
                MsgBox.Show("Error", "\r\n\r\n\r\n\r\nFile is generating, please wait.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                // The second flip restores the earlier value, and the checkbox is forced back to
                // match it, undoing the click.
                this.isAddHead = !this.isAddHead;
                this.Head_Add_CheckBox.Checked = this.isAddHead;
            }
            else
            {
                if (this.isAddHead)
                {
                    // An image path takes priority over description text: FileType 3 goes with the
                    // image path, and FileType 4 goes with the text.
                    if ((this.Head_Image_TextBox.Text != "") || (this.Head_Describevt_TextBox.Text != ""))
                    {
                        // A blank duration box counts as 1 second. Any other non-numeric text
                        // would make int.Parse throw, but the duration box's TextChanged handler
                        // normally rewrites such text to "1".
                        videoCurrUsedHeadOption.Duration = int.Parse((this.Head_Duration_TextBox.Text.Trim() == "") ? "1" : this.Head_Duration_TextBox.Text.Trim());
                        if (this.Head_Image_TextBox.Text != "")
                        {
                            videoCurrUsedHeadOption.FileType = 3;
                            videoCurrUsedHeadOption.FilePath = this.Head_Image_TextBox.Text;
                        }
                        else
                        {
                            videoCurrUsedHeadOption.FileType = 4;
                            videoCurrUsedHeadOption.FilePath = this.Head_Describevt_TextBox.Text;
                        }
                    }
                    else
                    {
                        // With neither an image nor text, the head is kept as empty text content
                        // with zero duration.
                        videoCurrUsedHeadOption.FilePath = "";
                        videoCurrUsedHeadOption.Duration = 0;
                        videoCurrUsedHeadOption.FileType  = 4;
                    }
                    // Turning the head on enables all of its editing controls. The else branch
                    // disables the same set.
                    this.Head_Add_CheckBox.Checked  =true;
                    this.Head_BackGroundColor_IB.Enabled = true;
                    this.Head_Duration_TextBox.ReadOnly = false;
                    this.Head_Duration_Up_IB.Enabled = true;
                    this.Head_Duration_Down_IB.Enabled = true;
                    this.Head_Image_Add_IB.Enabled = true;
                    this.Head_Image_Delete_IB.Enabled = true;
                    this.Head_Describevt_TextBox.ReadOnly = false;
                    this.Head_ContectChanged_IB.Enabled = true;
                    this.Head_ContectChanged_Color_IB.Enabled = true;
                }
                else
                {
                    // FileType 0 marks the head as turned off. Its path, duration and colors are
                    // kept, so turning it back on can reuse them.
                    videoCurrUsedHeadOption.FileType = 0;
                    this.Head_Add_CheckBox.Checked = false;
                    this.Head_BackGroundColor_IB.Enabled = false;
                    this.Head_Duration_TextBox.ReadOnly = true;
                    this.Head_Duration_Up_IB.Enabled = false;
                    this.Head_Duration_Down_IB.Enabled = false;
                    this.Head_Image_Add_IB.Enabled = false;
                    this.Head_Image_Delete_IB.Enabled = false;
                    this.Head_Describevt_TextBox.ReadOnly = true;
                    this.Head_ContectChanged_IB.Enabled = false;
                    this.Head_ContectChanged_Color_IB.Enabled = false;
                }
                // Both the on and off paths end by rebuilding the preview.
                this.PreviewSWFMedia();
            }
        }

        private void Head_BackGroundColor_IB_ChangColor(object sender, EventArgs e)
        {
            // Ignored while a preview is being generated. Otherwise the new color is applied only
            // if it differs from the description box's current background.
            if (this.isCanPreview)
            {
                if (this.Head_Describevt_TextBox.BackColor != this.Head_BackGroundColor_IB.SetColor)
                {
                    videoCurrUsedHeadOption.BackgroundG = this.Head_BackGroundColor_IB.SetColor.G;
                    videoCurrUsedHeadOption.BackgroundR = this.Head_BackGroundColor_IB.SetColor.R;
                    videoCurrUsedHeadOption.BackgroundB = this.Head_BackGroundColor_IB.SetColor.B;
                    this.Head_Describevt_TextBox.BackColor  = this.Head_BackGroundColor_IB.SetColor;
                    this.PreviewSWFMedia();
                }
            }
        }

        /// <summary>
        /// Keeps the duration box holding an integer from 1 to 300. Each rewrite of Text fires this
        /// handler again, which stops once the value is valid. Examples: "" or "abc" become "1",
        /// "450" becomes "300", "0" or "-5" become "1".
        /// </summary>
        private void Head_Duration_TextBox_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            if (this.Head_Duration_TextBox.Text == "")
            {
                this.Head_Duration_TextBox.Text = "1";
            }
            else
            {
                // A value too large for int, such as "99999999999", fails TryParse and resets to
                // "1", not "300".
                if (!int.TryParse(this.Head_Duration_TextBox.Text, out result))
                {
                    this.Head_Duration_TextBox.Text = "1";
                }
                if (int.Parse(this.Head_Duration_TextBox.Text) > 300)
                {
                    this.Head_Duration_TextBox.Text = "300";
                }
                if (int.Parse(this.Head_Duration_TextBox.Text) < 1)
                {
                    this.Head_Duration_TextBox.Text = "1";
                }
            }
        }

        /// <summary>
        /// The preview is rebuilt on leaving the box only when the typed duration differs from the
        /// stored one.
        /// </summary>
        private void Head_Duration_TextBox_Leave(object sender, EventArgs e)
        {
            if (videoCurrUsedHeadOption.Duration != int.Parse(this.Head_Duration_TextBox.Text.Trim()))
            {
                videoCurrUsedHeadOption.Duration = int.Parse(this.Head_Duration_TextBox.Text.Trim());
                this.PreviewSWFMedia();
            }
        }

        private void Head_Image_TextBox_TextChanged(object sender, EventArgs e)
        {
            // Choosing an image clears the description text, so only one kind of head content is
            // kept at a time.
            if (this.Head_Image_TextBox.Text != "")
            {
                this.Head_Describevt_TextBox.Text = "";
            }
        }

        private void Head_Duration_Up_IB_Click(object sender, EventArgs e)
        {
            // Steps up by one second and caps at 300. For example, 299 becomes 300, and 300 stays
            // at 300.
            if (int.Parse(this.Head_Duration_TextBox.Text) > 299)
            {
                this.Head_Duration_TextBox.Text = "300";
            }
            else
            {
                this.Head_Duration_TextBox.Text = (int.Parse(this.Head_Duration_TextBox.Text) + 1).ToString();
            }
            // Unlike the Leave handler, the buttons always store the value and rebuild the
            // preview, even when it is already at the limit.
            videoCurrUsedHeadOption.Duration = int.Parse(this.Head_Duration_TextBox.Text.Trim());
            this.PreviewSWFMedia();
        }

        private void Head_Duration_Down_IB_Click(object sender, EventArgs e)
        {
            // Steps down by one second and stops at 1. For example, 2 becomes 1, and 1 stays at 1.
            if (int.Parse(this.Head_Duration_TextBox.Text) < 2)
            {
                this.Head_Duration_TextBox.Text = "1";
            }
            else
            {
                this.Head_Duration_TextBox.Text = (int.Parse(this.Head_Duration_TextBox.Text) - 1).ToString();
            }
            videoCurrUsedHeadOption.Duration = int.Parse(this.Head_Duration_TextBox.Text.Trim());
            this.PreviewSWFMedia();
        }

        private void Head_Image_Up_IB_Click(object sender, EventArgs e)
        {
            // The path shown in the box is the picked path as-is. The path stored in the option is
            // the one CheckImageFile returns, and that is the value compared to detect a change.
            string imageFilePath = this.GetImageFilePath();
            if (imageFilePath != "")
            {
                this.Head_Image_TextBox.ReadOnly = false;
                this.Head_Image_TextBox.Text = imageFilePath;
                this.Head_Image_TextBox.ReadOnly = true;
                videoCurrUsedHeadOption.FileType = 3;
                string fileName = this.CheckImageFile(imageFilePath);
                if (videoCurrUsedHeadOption.FilePath != fileName)
                {
                    videoCurrUsedHeadOption.FilePath  = fileName;
                    videoCurrUsedHeadOption.Duration = int.Parse(this.Head_Duration_TextBox.Text.Trim());
                    this.PreviewSWFMedia();
                }
            }
        }

        private void Head_Image_Down_IB_Click(object sender, EventArgs e)
        {
            // Removes the head image. If the description has non-blank text, the head falls back
            // to that text; otherwise it becomes empty with zero duration. FileType 4 is set in
            // both cases.
            this.Head_Image_TextBox.ReadOnly = false;
            this.Head_Image_TextBox.Text = "";
            if (this.Head_Describevt_TextBox.Text.Trim() == "")
            {
                videoCurrUsedHeadOption.FilePath = "";
                videoCurrUsedHeadOption.Duration = 0;
            }
            else
            {
                videoCurrUsedHeadOption.FilePath  = this.Head_Describevt_TextBox.Text;
            }
            videoCurrUsedHeadOption.FileType = 4;
            this.Head_Image_TextBox.ReadOnly = true;
            this.PreviewSWFMedia();
        }

        /// <summary>
        /// Applies a font picked from the dialog to the head text. A null result from the dialog
        /// changes nothing.
        /// </summary>
        private void Head_ContectChanged_IB_Click(object sender, EventArgs e)
        {
            System.Drawing.Font font = this.GetFontByDialog(this.lbl_HeadVisile.Font);
            if (font != null)
            {
                string fontStyle = "";
                videoCurrUsedHeadOption.FontName = font.Name;
                videoCurrUsedHeadOption.FontSize = int.Parse(Math.Ceiling(double.Parse(font.Size.ToString())).ToString());
                // The style is encoded as letters in a fixed order: b for bold, i for italic, l
                // for underline, and r when none apply. For example, bold plus underline gives
                // "bl". Strikeout is not encoded.
                if (font.Bold)
                {
                    fontStyle = fontStyle + "b";
                }
                if (font.Italic)
                {
                    fontStyle = fontStyle + "i";
                }
                if (font.Underline)
                {
                    fontStyle = fontStyle + "l";
                }
                if (fontStyle == "")
                {
                    fontStyle = "r";
                }
                videoCurrUsedHeadOption.FontStyle = fontStyle;
                this.lbl_HeadVisile.Font = font;
                this.PreviewSWFMedia();
            }
        }

        private void Head_ContectChanged_Color_IB_ChangColor(object sender, EventArgs e)
        {
            // Skipped while a preview is being generated. The RGB parts are stored separately, and
            // the alpha channel is dropped.
            if (this.isCanPreview)
            {
                if (this.Head_Describevt_TextBox.ForeColor != this.Head_ContectChanged_Color_IB.SetColor)
                {
                    videoCurrUsedHeadOption.FontG = this.Head_ContectChanged_Color_IB.SetColor.G;
                    videoCurrUsedHeadOption.FontR  =this.Head_ContectChanged_Color_IB.SetColor.R;
                    videoCurrUsedHeadOption.FontB = this.Head_ContectChanged_Color_IB.SetColor.B;
                    this.Head_Describevt_TextBox.ForeColor  =this.Head_ContectChanged_Color_IB.SetColor;
                    this.PreviewSWFMedia();
                }
            }
        }

        private void Head_Describevt_TextBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void Head_Describevt_TextBox_Leave(object sender, EventArgs e)
        {
            // Text edits take effect only when focus leaves the box, and only if there is no head
            // image and the text differs from the stored path. The stored duration is refreshed
            // along with it.
            if ((this.Head_Image_TextBox.Text.Trim() == "") && (this.Head_Describevt_TextBox.Text != videoCurrUsedHeadOption.FilePath))
            {
                videoCurrUsedHeadOption.Duration = int.Parse(this.Head_Duration_TextBox.Text);
                videoCurrUsedHeadOption.FilePath = this.Head_Describevt_TextBox.Text;
                videoCurrUsedHeadOption.FileType = 4;
                videoCurrUsedHeadOption.Duration = int.Parse(this.Head_Duration_TextBox.Text.Trim());
                this.PreviewSWFMedia();
            }
        }

        /// <summary>
        /// Mirrors the head toggle for the tail segment. The checkbox whose state is set here is
        /// Tail_AddCredits_CheckBox.
        /// </summary>
        private void Tail_Add_CheckBox_Click(object sender, EventArgs e)
        {
            this.isAddTail = !this.isAddTail;
            if (!this.isCanPreview)
            {
                MsgBox.Show("Error", "\r\n\r\n\r\n\r\nFile is generating, please wait.", ShowMessage.MsgBtn.Confirm, ShowMessage.MsgPicBox.Error);
                this.isAddTail = !this.isAddTail;
                this.Tail_AddCredits_CheckBox.Checked = this.isAddTail;
            }
            else
            {
                if (this.isAddTail)
                {
                    // An image path takes priority over description text. A blank duration box
                    // counts as 1 second, and no content gives empty text with zero duration.
                    if ((this.Tail_Image_TextBox.Text != "") || (this.Tail_Describevt_TextBox.Text != ""))
                    {
                        videoCurrUsedTailOption.Duration = int.Parse((this.Tail_Duration_TextBox.Text.Trim() == "") ? "1" : this.Tail_Duration_TextBox.Text.Trim());
                        if (this.Tail_Image_TextBox.Text != "")
                        {
                            videoCurrUsedTailOption.FileType = 3;
                            videoCurrUsedTailOption.FilePath = this.Tail_Image_TextBox.Text;
                        }
                        else
                        {
                            videoCurrUsedTailOption.FileType = 4;
                            videoCurrUsedTailOption.FilePath = this.Tail_Describevt_TextBox.Text;
                        }
                    }
                    else
                    {
                        videoCurrUsedTailOption.FilePath = "";
                        videoCurrUsedTailOption.Duration = 0;
                        videoCurrUsedTailOption.FileType = 4;
                    }
                    this.Tail_AddCredits_CheckBox.Checked = true;
                    this.Tail_BackGroundColor_IB.Enabled = true;
                    this.Tail_Duration_TextBox.ReadOnly = false;
                    this.Tail_Duration_Up_IB.Enabled = true;
                    this.Tail_Duration_Down_IB.Enabled = true;
                    this.Tail_Image_Up_IB.Enabled = true;
                    this.Tail_Image_Down_IB.Enabled = true;
                    this.Tail_Describevt_TextBox.ReadOnly = false;
                    this.Tail_Content_IB.Enabled = true;
                    this.Tail_Content_Color_IB.Enabled = true;
                }
                else
                {
                    // FileType 0 turns the tail off and keeps its other settings.
                    videoCurrUsedTailOption.FileType = 0;
                    this.Tail_AddCredits_CheckBox.Checked = false;
                    this.Tail_BackGroundColor_IB.Enabled = false;
                    this.Tail_Duration_TextBox.ReadOnly = true;
                    this.Tail_Duration_Up_IB.Enabled = false;
                    this.Tail_Duration_Down_IB.Enabled = false;
                    this.Tail_Image_Up_IB.Enabled = false;
                    this.Tail_Image_Down_IB.Enabled = false;
                    this.Tail_Describevt_TextBox.ReadOnly = true;
                    this.Tail_Content_IB.Enabled = false;
                    this.Tail_Content_Color_IB.Enabled = false;
                }
                this.PreviewSWFMedia();
            }
        }

        /// <summary>
        /// The tail background is applied whenever it differs from the description box's
        /// background. This handler does not check isCanPreview.
        /// </summary>
        private void Tail_BackGroundColor_IB_ChangColor(object sender, EventArgs e)
        {
            if (this.Tail_Describevt_TextBox.BackColor != this.Tail_BackGroundColor_IB.SetColor)
            {
                videoCurrUsedTailOption.BackgroundG = this.Tail_BackGroundColor_IB.SetColor.G;
                videoCurrUsedTailOption.BackgroundR = this.Tail_BackGroundColor_IB.SetColor.R;
                videoCurrUsedTailOption.BackgroundB = this.Tail_BackGroundColor_IB.SetColor.B;
                this.Tail_Describevt_TextBox.BackColor = this.Tail_BackGroundColor_IB.SetColor;
                this.PreviewSWFMedia();
            }
        }

        /// <summary>
        /// Uses the same clamping as the head duration box: blank or non-numeric text becomes "1",
        /// and numbers are limited to 1 through 300.
        /// </summary>
        private void Tail_Duration_TextBox_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            if (this.Tail_Duration_TextBox.Text == "")
            {
                this.Tail_Duration_TextBox.Text = "1";
            }
            else
            {
                if (!int.TryParse(this.Tail_Duration_TextBox.Text, out result))
                {
                    this.Tail_Duration_TextBox.Text = "1";
                }
                if (int.Parse(this.Tail_Duration_TextBox.Text) > 300)
                {
                    this.Tail_Duration_TextBox.Text = "300";
                }
                if (int.Parse(this.Tail_Duration_TextBox.Text) < 1)
                {
                    this.Tail_Duration_TextBox.Text = "1";
                }
            }
        }

        /// <summary>
        /// The preview is rebuilt only when the typed tail duration differs from the stored value.
        /// </summary>
        private void Tail_Duration_TextBox_Leave(object sender, EventArgs e)
        {
            if (videoCurrUsedTailOption.Duration != int.Parse(this.Tail_Duration_TextBox.Text.Trim()))
            {
                videoCurrUsedTailOption.Duration = int.Parse(this.Tail_Duration_TextBox.Text.Trim());
                this.PreviewSWFMedia();
            }
        }

        /// <summary>
        /// Steps up by one second and caps at 300, then always stores the value and rebuilds the
        /// preview.
        /// </summary>
        private void Tail_Duration_Up_IB_Click(object sender, EventArgs e)
        {
            if (int.Parse(this.Tail_Duration_TextBox.Text) > 299)
            {
                this.Tail_Duration_TextBox.Text = "300";
            }
            else
            {
                this.Tail_Duration_TextBox.Text = (int.Parse(this.Tail_Duration_TextBox.Text) + 1).ToString();
            }
            videoCurrUsedTailOption.Duration = int.Parse(this.Tail_Duration_TextBox.Text.Trim());
            this.PreviewSWFMedia();
        }

        /// <summary>
        /// Steps down by one second and stops at 1, then always stores the value and rebuilds the
        /// preview.
        /// </summary>
        private void Tail_Duration_Down_IB_Click(object sender, EventArgs e)
        {
            if (int.Parse(this.Tail_Duration_TextBox.Text) < 2)
            {
                this.Tail_Duration_TextBox.Text = "1";
            }
            else
            {
                this.Tail_Duration_TextBox.Text = (int.Parse(this.Tail_Duration_TextBox.Text) - 1).ToString();
            }
            videoCurrUsedTailOption.Duration = int.Parse(this.Tail_Duration_TextBox.Text.Trim());
            this.PreviewSWFMedia();
        }

        private void Tail_Image_TextBox_TextChanged(object sender, EventArgs e)
        {
            // A non-empty image path clears the tail description so only one content kind remains.
            if (this.Tail_Image_TextBox.Text != "")
            {
                this.Tail_Describevt_TextBox.Text = "";
            }
        }

        /// <summary>
        /// The value checked for a change, and stored, is the path returned by CheckImageFile, not
        /// the raw picked path.
        /// </summary>
        private void Tail_Image_Up_IB_Click(object sender, EventArgs e)
        {
            string imageFilePath = this.GetImageFilePath();
            if (imageFilePath != "")
            {
                this.Tail_Image_TextBox.ReadOnly = false;
                this.Tail_Image_TextBox.Text = imageFilePath;
                videoCurrUsedTailOption.FileType = 3;
                this.Tail_Image_TextBox.ReadOnly =true;
                string fileName = this.CheckImageFile(imageFilePath);
                if (videoCurrUsedTailOption.FilePath != fileName)
                {
                    videoCurrUsedTailOption.FilePath = fileName;
                    videoCurrUsedTailOption.Duration = int.Parse(this.Tail_Duration_TextBox.Text.Trim());
                    this.PreviewSWFMedia();
                }
            }
        }

        /// <summary>
        /// Removes the tail image and falls back to non-blank description text. Otherwise the tail
        /// becomes empty with zero duration.
        /// </summary>
        private void Tail_Image_Down_IB_Click(object sender, EventArgs e)
        {
            this.Tail_Image_TextBox.ReadOnly = false;
            this.Tail_Image_TextBox.Text = "";
            if (this.Tail_Describevt_TextBox.Text.Trim() == "")
            {
                videoCurrUsedTailOption.FilePath = "";
                videoCurrUsedTailOption.Duration = 0;
            }
            else
            {
                videoCurrUsedTailOption.FilePath = this.Tail_Describevt_TextBox.Text;
            }
            videoCurrUsedTailOption.FileType  = 4;
            this.Tail_Image_TextBox.ReadOnly = true;
            this.PreviewSWFMedia();
        }

        /// <summary>
        /// Uses the same style letters as the head font: b, i and l in that order, or r when none
        /// apply. The size is rounded up.
        /// </summary>
        private void Tail_Content_IB_Click(object sender, EventArgs e)
        {
            System.Drawing.Font font = this.GetFontByDialog(this.lbl_TailVisile.Font);
            if (font != null)
            {
                string fontStyle = "";
                videoCurrUsedTailOption.FontName = font.Name;
                videoCurrUsedTailOption.FontSize = int.Parse(Math.Ceiling(double.Parse(font.Size.ToString())).ToString());
                if (font.Bold)
                {
                    fontStyle = fontStyle + "b";
                }
                if (font.Italic)
                {
                    fontStyle = fontStyle + "i";
                }
                if (font.Underline)
                {
                    fontStyle = fontStyle + "l";
                }
                if (fontStyle == "")
                {
                    fontStyle = "r";
                }
                videoCurrUsedTailOption.FontStyle = fontStyle;
                this.lbl_TailVisile.Font = font;
                this.PreviewSWFMedia();
            }
        }

        private void Tail_Content_Color_IB_ChangColor(object sender, EventArgs e)
        {
            // Skipped while a preview is being generated, and applied only when the color differs
            // from the description box's text color.
            if (this.isCanPreview)
            {
                if (this.Tail_Describevt_TextBox.ForeColor != this.Tail_Content_Color_IB.SetColor)
                {
                    videoCurrUsedTailOption.FontG = this.Tail_Content_Color_IB.SetColor.G;
                    videoCurrUsedTailOption.FontR = this.Tail_Content_Color_IB.SetColor.R;
                    videoCurrUsedTailOption.FontB = this.Tail_Content_Color_IB.SetColor.B;
                    this.Tail_Describevt_TextBox.ForeColor  =this.Tail_Content_Color_IB.SetColor;
                    this.PreviewSWFMedia();
                }
            }
        }

        private void Tail_Describevt_TextBox_TextChanged(object sender, EventArgs e)
        {
        }

        private void Tail_Describevt_TextBox_Leave(object sender, EventArgs e)
        {
            // Tail text is applied on leaving the box, and only when there is no tail image and
            // the text has changed.
            if ((this.Tail_Image_TextBox.Text.Trim() == "") && (this.Tail_Describevt_TextBox.Text != videoCurrUsedTailOption.FilePath))
            {
                videoCurrUsedTailOption.Duration = int.Parse(this.Tail_Duration_TextBox.Text);
                videoCurrUsedTailOption.FilePath = this.Tail_Describevt_TextBox.Text;
                videoCurrUsedTailOption.FileType  = 4;
                videoCurrUsedTailOption.Duration = int.Parse(this.Tail_Duration_TextBox.Text.Trim());
                this.PreviewSWFMedia();
            }
        }

        /// <summary>
        /// Stores the background color's RGB parts in the play option. This handler does not
        /// refresh the preview.
        /// </summary>
        private void Background_IB_ChangColor(object sender, EventArgs e)
        {
            videoCurrUsedPlayOption.BackgroundG = this.Background_IB.SetColor.G;
            videoCurrUsedPlayOption.BackgroundB = this.Background_IB.SetColor.B;
            videoCurrUsedPlayOption.BackgroundR = this.Background_IB.SetColor.R;
        }
    }
}
