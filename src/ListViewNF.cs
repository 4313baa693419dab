using System.Windows.Forms;

namespace HashTray
{
    /// <summary>
    /// The multi hash window's list: a ListView with double buffering on, so it does not flicker
    /// while rows are updated.
    /// </summary>
    public class ListViewNF : ListView
    {
        public ListViewNF()
        {
            this.DoubleBuffered = true;
        }
    }
}
