/*
 * A ListView subclass that double-buffers its painting and passes each notify message to the base
 * except those whose id is 0x14.
 */
using System.Windows.Forms;

class ListViewNF : ListView
{
    public ListViewNF()
    {
        base.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        base.SetStyle(ControlStyles.EnableNotifyMessage, true);
    }

    protected override void OnNotifyMessage(Message m)
    {
        if (m.Msg != 0x14)
        {
            base.OnNotifyMessage(m);
        }
    }
}
