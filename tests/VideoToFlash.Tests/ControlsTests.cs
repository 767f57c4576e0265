/*
 * Drives the custom controls through their protected mouse, click and paint handlers, which small
 * subclasses make public, without showing a window. The tests cover the image button's image for
 * each state and how it passes its dialog result to the form. They also cover the progress bar's
 * drag-to-value mapping, which checked or disabled image the check and radio buttons paint, and
 * how PicGroup lays items out in a grid, orders a click and finds items by file path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dradalor.Controls;
using Xunit;

namespace VideoToFlash.Tests
{
    public class ControlsTests
    {
        /// <summary>
        /// Each image is one solid colour, so a sampled pixel or a reference comparison shows which
        /// image a control chose.
        /// </summary>
        static Bitmap Solid(Color color)
        {
            Bitmap bitmap = new Bitmap(12, 12);
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(color);
            return bitmap;
        }

        class TestButton : NewImageButton
        {
            public void Enter() { OnMouseEnter(EventArgs.Empty); }
            public void Leave() { OnMouseLeave(EventArgs.Empty); }
            public void Press() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); }
            public void Release() { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)); }
            public void ClickIt() { OnClick(EventArgs.Empty); }
        }

        [Fact]
        public void ImageButtonShowsTheImageOfItsState()
        {
            Image normal = Solid(Color.White), hover = Solid(Color.Yellow), down = Solid(Color.Red),
                up = Solid(Color.Green), disabled = Solid(Color.Gray);
            TestButton button = new TestButton { Size = new Size(20, 20), NormalImage = normal, HoverImage = hover,
                DownImage = down, UpImage = up, DisabledImage = disabled };

            Assert.Same(normal, button.ButtonState);
            button.Enter();
            Assert.Same(hover, button.ButtonState);
            button.Press();
            Assert.Same(down, button.ButtonState);
            button.Release();
            Assert.Same(up, button.ButtonState);
            button.Leave();
            Assert.Same(normal, button.ButtonState);
            // Disabling wins over the last mouse state, so the disabled image is expected even
            // though the button returned to normal.
            button.Enabled = false;
            Assert.Same(disabled, button.ButtonState);
        }

        [Fact]
        public void ImageButtonHandsItsDialogResultToTheForm()
        {
            using (Form form = new Form())
            {
                TestButton button = new TestButton { DialogResult = DialogResult.OK };
                bool clicked = false;
                button.Click += (s, e) => clicked = true;
                form.Controls.Add(button);
                button.ClickIt();
                Assert.True(clicked);
                // Clicking is expected to copy the button's DialogResult to its parent form, as a
                // standard Button does.
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        class TestBar : PlayProgressBar
        {
            public void Press(int x) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0)); }
            public void Move(int x) { OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, 5, 0)); }
            public void Release(int x) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0)); }
        }

        [Fact]
        public void DraggingTheKnobSetsValueWithinRangeAndReportsIt()
        {
            // MaxValue is above Int32.MaxValue, so the drag arithmetic has to stay in long without
            // overflowing.
            TestBar bar = new TestBar { Size = new Size(100, 14), ProgressWidth = 86, MaxValue = 3000000000L };
            long dragged = -1;
            int changes = 0;
            bar.DragValueChanged += (s, e) => dragged = e.NewValue;
            bar.ValueChanged += (s, e) => changes++;

            bar.Press(50);
            bar.Move(50 + 43);
            // While the mouse is held, Value stays unchanged; only the release sets Value, raises
            // ValueChanged once and reports the dragged value.
            Assert.Equal(0L, bar.Value);
            bar.Release(50 + 43);
            Assert.Equal(3000000000L, dragged);
            Assert.Equal(3000000000L, bar.Value);
            Assert.Equal(1, changes);

            bar.Press(10);
            // Moving far past the left end is expected to clamp the value at zero, not go
            // negative.
            bar.Move(-500);
            bar.Release(-500);
            Assert.Equal(0L, dragged);
            Assert.Equal(0L, bar.Value);

            // Widened, as a window's layout does: a drag over a sixth of the new track moves a sixth of the range
            bar.Size = new Size(200, 14);
            bar.Press(100);
            bar.Move(100 + 31);
            bar.Release(100 + 31);
            // The value starts from zero after the clamped drag, so this is the value reached by a
            // 31-pixel drag on the wider bar.
            Assert.Equal(2000000000L, bar.Value);
        }

        class TestCheck : NewCheckButton
        {
            /// <summary>
            /// NewCheckButton is built with a container, so a fresh Container is passed in.
            /// </summary>
            public TestCheck() : base(new System.ComponentModel.Container()) { }
            public void PaintOn(Graphics g) { OnPaint(new PaintEventArgs(g, ClientRectangle)); }
        }

        class TestRadio : NewRadioButton
        {
            public void PaintOn(Graphics g) { OnPaint(new PaintEventArgs(g, ClientRectangle)); }
        }

        /// <summary>
        /// Draws the control onto a 100 by 20 canvas and samples one pixel near its left edge,
        /// where the 12 by 12 glyph image is expected to land.
        /// </summary>
        static Color PaintedGlyph(Action<Graphics> paint)
        {
            using (Bitmap canvas = new Bitmap(100, 20))
            {
                using (Graphics g = Graphics.FromImage(canvas))
                    paint(g);
                return canvas.GetPixel(5, 10);
            }
        }

        [Fact]
        public void CheckAndRadioPaintTheirCheckedImage()
        {
            TestCheck check = new TestCheck { Size = new Size(100, 20), YesBtnNormal = Solid(Color.Red), NoBtnNormal = Solid(Color.Blue) };
            // An unchecked box is expected to draw its NoBtnNormal image.
            Assert.Equal(Color.Blue.ToArgb(), PaintedGlyph(check.PaintOn).ToArgb());
            check.Checked = true;
            Assert.Equal(Color.Red.ToArgb(), PaintedGlyph(check.PaintOn).ToArgb());

            TestRadio radio = new TestRadio { Size = new Size(100, 20), YesBtnNormal = Solid(Color.Red), NoBtnNormal = Solid(Color.Blue),
                YesBtnDisabled = Solid(Color.Green) };
            radio.Checked = true;
            Assert.Equal(Color.Red.ToArgb(), PaintedGlyph(radio.PaintOn).ToArgb());
            radio.Enabled = false;
            // A checked but disabled radio is expected to switch to YesBtnDisabled.
            Assert.Equal(Color.Green.ToArgb(), PaintedGlyph(radio.PaintOn).ToArgb());
        }

        class TestItem : PicGroupItem
        {
            public TestItem(string name)
                : base(new Bitmap(10, 10), 30, 20, @"C:\skins\Player_" + name + ".png", name, @"C:\skins\" + name + ".png", "Player") { }
            public void ClickIt() { OnClick(EventArgs.Empty); }
        }

        [Fact]
        public void ClickingAPicGroupItemRaisesItemClickThenSelectsIt()
        {
            PicGroup group = new PicGroup { SubItemCount = 2, WithGap = 5, WithInterval = 15, HeightGap = 3, HeightInterval = 4 };
            TestItem first = new TestItem("blue"), second = new TestItem("black"), third = new TestItem("green");
            group.AddSubItem(first);
            group.AddSubItem(second);
            group.AddSubItem(third);
            group.SelectSubItem = first;
            // With two items per row: second x = WithGap 5 + item width 30 + WithInterval 15 = 50,
            // y = HeightGap 3; third wraps to the next row, x = 5, y = 3 + height 20 +
            // HeightInterval 4 = 27.
            Assert.Equal(new Point(50, 3), second.Location);
            Assert.Equal(new Point(5, 27), third.Location);

            object clicked = null;
            PicGroupItem selectedDuringClick = null;
            third.ItemClick += item => { clicked = item; selectedDuringClick = group.SelectSubItem; };
            third.ClickIt();
            Assert.Same(third, clicked);
            // ItemClick is raised before the selection moves, so handlers still see the previous
            // selection.
            Assert.Same(first, selectedDuringClick);
            Assert.Same(third, group.SelectSubItem);

            Assert.Same(second, group.GetItemByFilePath("black"));
            // Lookup is expected to match the item by bare name or by a path whose file name is
            // Player_ plus the name, whatever the folder or extension.
            Assert.Same(second, group.GetItemByFilePath(@"D:\out\asset\skin\Player_black.swf"));
        }
    }
}
