/*
 * The slider of the main window (seek, volume) and of Edit (effects, fades, seek): the same
 * control as ImageProcessBar, under the name the forms use. Its nested
 * ProgressDragValueChangedEventArgs and DragValueChangedHandler are reached through this name too.
 */
namespace Dradalor.Controls
{
    public class PlayProgressBar : CustControls.ImageProcessBar
    {
    }
}
