/*
 * A ListView that turns on double buffering when it is built and again before each owner-drawn
 * item and subitem, so owner-drawn rows repaint through an off-screen buffer.
 */
using System.Windows.Forms;

namespace LorviRo
{
    public class ListViewDoubleBuffer : ListView
    {
        public ListViewDoubleBuffer()
        {
            this.DoubleBuffered = true;

        }
        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            this.DoubleBuffered = true;
            base.OnDrawItem(e);
           
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            this.DoubleBuffered = true;
            base.OnDrawSubItem(e);

        }



    }
}
