/*
 * A ListView whose DoubleBuffered property always reports true and ignores assignments.
 */
using System.Windows.Forms;

namespace パネルカット案内人
{
    public class BufferedListView : ListView
    {
        protected override bool DoubleBuffered
        {
            get { return true; }
            set { }
        }
    }
}
