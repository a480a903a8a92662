/*
 * Wraps a ListViewNF so other threads can add, delete, read, recolor and check rows. Most public
 * methods pass their arguments through Control.Invoke to a private lowercase worker bound to a
 * delegate field in the constructor, so the work runs on the control's thread while the caller
 * waits for the result. Most workers branch on _isVirtualMode: in virtual mode rows live in
 * _listData and reach the control through listView_RetrieveVirtualItem, with VirtualListSize kept
 * equal to the list count; otherwise rows go straight into Items. ListView must be set first, then
 * IsVirtualMode and IsCheckBox. Most workers catch their own errors and report -1, a string, false
 * or nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

class ListViewLib
{
    /// <summary>
    /// Each delegate type below matches the signature of one private worker, and the field after it
    /// holds an instance bound in the constructor, so Control.Invoke can call that worker with a
    /// boxed object[] of arguments.
    /// </summary>
    delegate int addRowCollectionDelegate(ListViewItem[] list);
    private ListViewLib.addRowCollectionDelegate addcollectiondelegate;
    delegate int addRowItemDelegate(ListViewItem param);
    private ListViewLib.addRowItemDelegate addrowdelegate;
    delegate void deleteAllRowItemDelegate();
    private ListViewLib.deleteAllRowItemDelegate deleteallrowitemdelegate;
    delegate int deleteRowItemDelegate(int index);
    private ListViewLib.deleteRowItemDelegate deleterowitemdelegate;
    /// <summary>
    /// The control every operation targets; it stays null until the ListView property is set, so
    /// any public method that calls Invoke before that throws NullReferenceException.
    /// </summary>
    private ListViewNF _listview;
    delegate string getColumnTextDelegate(int row, int column);
    private ListViewLib.getColumnTextDelegate getcolumntextdelegate;
    delegate string getPointColumnTextDelegate(int X, int Y);
    private ListViewLib.getPointColumnTextDelegate getpointcolumntextdelegate;
    delegate bool getRowCheckedStateDelegate(int row);
    private ListViewLib.getRowCheckedStateDelegate getrowcheckedstatedelegate;
    delegate ListViewItem getRowItemDelegate(int row);
    private ListViewLib.getRowItemDelegate getrowitemdelegate;
    delegate bool getRowSelectStateDelegate(int row);
    private ListViewLib.getRowSelectStateDelegate getrowselectstatedelegate;
    /// <summary>
    /// When true, adding rows in virtual mode turns on OwnerDraw and hooks the draw and mouse
    /// handlers further down.
    /// </summary>
    private bool _isCheckBox;
    private bool _isVirtualMode;
    /// <summary>
    /// Backing store for virtual mode, created only when IsVirtualMode is set to true; setting it
    /// back to false leaves whatever list was there.
    /// </summary>
    private List<ListViewItem> _listData;
    delegate void modifyColumnItemDelegate(int row, ListViewItem lvi);
    private ListViewLib.modifyColumnItemDelegate modifycolumnitemdelegate;
    delegate void modifyColumnTextDelegate(int row, int column, string text);
    private ListViewLib.modifyColumnTextDelegate modifycolumntextdelegate;
    delegate void setRowItemCheckedDelegate(int row, bool isChecked);
    private ListViewLib.setRowItemCheckedDelegate setrowitemcheckeddelegate;
    delegate void setRowItemTextColorDelegate(int row, Color color);
    private ListViewLib.setRowItemTextColorDelegate setrowitemtextcolordelegate;
    delegate void setSubItemTextColorDelegate(int row, int column, Color color);
    private ListViewLib.setSubItemTextColorDelegate setsubitemtextcolordelegate;

    /// <summary>
    /// Starts in non-virtual, no-checkbox mode and binds all fourteen delegate fields once, so each
    /// Invoke reuses the same instance.
    /// </summary>
    public ListViewLib()
    {
        this._isVirtualMode = false;
        this._isCheckBox = false;
        this.addrowdelegate = new ListViewLib.addRowItemDelegate(this.addRowItem);
        this.addcollectiondelegate = new ListViewLib.addRowCollectionDelegate(this.addCollection);
        this.deleterowitemdelegate = new ListViewLib.deleteRowItemDelegate(this.deleteRowItem);
        this.modifycolumntextdelegate = new ListViewLib.modifyColumnTextDelegate(this.modifyColumnText);
        this.getcolumntextdelegate = new ListViewLib.getColumnTextDelegate(this.getColumnText);
        this.setrowitemtextcolordelegate = new ListViewLib.setRowItemTextColorDelegate(this.setRowItemTextColor);
        this.setsubitemtextcolordelegate = new ListViewLib.setSubItemTextColorDelegate(this.setSubItemTextColor);
        this.setrowitemcheckeddelegate = new ListViewLib.setRowItemCheckedDelegate(this.setRowChecked);
        this.getrowcheckedstatedelegate = new ListViewLib.getRowCheckedStateDelegate(this.getRowCheckState);
        this.getrowselectstatedelegate = new ListViewLib.getRowSelectStateDelegate(this.getRowSelectState);
        this.getpointcolumntextdelegate = new ListViewLib.getPointColumnTextDelegate(this.getPointColumnText);
        this.getrowitemdelegate = new ListViewLib.getRowItemDelegate(this.getRowItem);
        this.modifycolumnitemdelegate = new ListViewLib.modifyColumnItemDelegate(this.modifyColumnItem);
        this.deleteallrowitemdelegate = new ListViewLib.deleteAllRowItemDelegate(this.deleteallrowitem);
    }

    /// <summary>
    /// Returns how many rows were added as count after minus count before: 10 existing rows plus a
    /// 3-item array gives 13 - 10 = 3, and an empty array gives 0. A null array or any other
    /// exception returns -1.
    /// </summary>
    private int addCollection(ListViewItem[] list)
    {
        int count = 0;
        try
        {
            if (this._isVirtualMode)
            {
                // _listData must already exist here, which needs IsVirtualMode set to true first;
                // otherwise this line throws and the method returns -1.
                count = this._listData.Count;
                // OwnerDraw follows the checkbox flag, so the DrawItem handler below only fires
                // when checkboxes are on.
                this._listview.OwnerDraw = this._isCheckBox;
                if (this._isCheckBox)
                {
                    // Removing each handler before adding it keeps exactly one subscription no
                    // matter how many times rows are added; removing a handler that was never
                    // added does nothing.
                    this._listview.DrawItem -= new DrawListViewItemEventHandler(this._listview_DrawItem);
                    this._listview.MouseClick -= new MouseEventHandler(this._listview_MouseClick);
                    this._listview.MouseDoubleClick -= new MouseEventHandler(this._listview_MouseDoubleClick);
                    this._listview.DrawItem += new DrawListViewItemEventHandler(this._listview_DrawItem);
                    this._listview.MouseClick += new MouseEventHandler(this._listview_MouseClick);
                    this._listview.MouseDoubleClick += new MouseEventHandler(this._listview_MouseDoubleClick);
                }
                this._listData.AddRange(list);
                // Same remove-then-add pattern, so repeated adds never hook the item provider
                // twice.
                this._listview.RetrieveVirtualItem -= new RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
                this._listview.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
                // The virtual control only knows the row count through VirtualListSize, so it must
                // be updated after every change to _listData, or new rows stay invisible.
                // The control may ask for rows as soon as it is set, so the handler comes first.
                this._listview.VirtualListSize = this._listData.Count;
                return (this._listData.Count - count);
            }
            // Non-virtual path: the control owns the rows directly, and the count difference is
            // returned the same way.
            count = this._listview.Items.Count;
            this._listview.Items.AddRange(list);
            return (this._listview.Items.Count - count);
        }
        catch (Exception)
        {
            count = -1;
        }
        return count;
    }

    /// <summary>
    /// Single-row form of addCollection: returns 1 on success or -1 on any exception. Here
    /// VirtualListSize is set before OwnerDraw is switched on and the checkbox handlers are hooked.
    /// </summary>
    private int addRowItem(ListViewItem param)
    {
        int count = 0;
        try
        {
            if (this._isVirtualMode)
            {
                count = this._listData.Count;
                this._listData.Add(param);
                this._listview.RetrieveVirtualItem -= new RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
                this._listview.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(this.listView_RetrieveVirtualItem);
                this._listview.VirtualListSize = this._listData.Count;
                this._listview.OwnerDraw = this._isCheckBox;
                if (this._isCheckBox)
                {
                    this._listview.DrawItem -= new DrawListViewItemEventHandler(this._listview_DrawItem);
                    this._listview.MouseClick -= new MouseEventHandler(this._listview_MouseClick);
                    this._listview.MouseDoubleClick -= new MouseEventHandler(this._listview_MouseDoubleClick);
                    this._listview.DrawItem += new DrawListViewItemEventHandler(this._listview_DrawItem);
                    this._listview.MouseClick += new MouseEventHandler(this._listview_MouseClick);
                    this._listview.MouseDoubleClick += new MouseEventHandler(this._listview_MouseDoubleClick);
                }
                return (this._listData.Count - count);
            }
            count = this._listview.Items.Count;
            this._listview.Items.Add(param);
            return (this._listview.Items.Count - count);
        }
        catch (Exception)
        {
            count = -1;
        }
        return count;
    }

    /// <summary>
    /// Invoke runs the worker synchronously on the control's thread and returns its result boxed as
    /// object, which is unboxed to int here.
    /// </summary>
    public int AddRowCollection(ListViewItem[] groups)
    {
        return (int)this._listview.Invoke(this.addcollectiondelegate, new object[] { groups });
    }

    /// <summary>
    /// The list is copied to an array because the worker's delegate takes ListViewItem[]; a null
    /// list throws here, before Invoke, instead of returning -1.
    /// </summary>
    public int AddRowCollection(List<ListViewItem> list)
    {
        return (int)this._listview.Invoke(this.addcollectiondelegate, new object[] { list.ToArray() });
    }

    public int AddRowItem(ListViewItem param)
    {
        return (int)this._listview.Invoke(this.addrowdelegate, new object[] { param });
    }

    /// <summary>
    /// Empties whichever store is active; in virtual mode VirtualListSize drops to 0 so the control
    /// stops asking for rows. Errors are ignored.
    /// </summary>
    private void deleteallrowitem()
    {
        try
        {
            if (this._isVirtualMode)
            {
                this._listData.Clear();
                this._listview.VirtualListSize = 0;
            }
            else
            {
                this._listview.Items.Clear();
            }
        }
        catch (Exception)
        {
        }
    }

    public void DeleteAllRowItem()
    {
        this._listview.Invoke(this.deleteallrowitemdelegate);
    }

    /// <summary>
    /// Returns count before minus count after, so 1 on success; an out-of-range index throws inside
    /// and returns -1. Later rows shift down by one, so any indexes a caller holds for them move
    /// too.
    /// </summary>
    private int deleteRowItem(int index)
    {
        int count = 0;
        try
        {
            if (this._isVirtualMode)
            {
                count = this._listData.Count;
                this._listData.RemoveAt(index);
                // VirtualListSize shrinks with _listData so the control is never told about an
                // index past the new end.
                this._listview.VirtualListSize = this._listData.Count;
                return (count - this._listData.Count);
            }
            count = this._listview.Items.Count;
            this._listview.Items.RemoveAt(index);
            return (count - this._listview.Items.Count);
        }
        catch (Exception)
        {
            count = -1;
        }
        return count;
    }

    public int DeleteRowItem(int index)
    {
        return (int)this._listview.Invoke(this.deleterowitemdelegate, new object[] { index });
    }

    /// <summary>
    /// Reads one cell; column 0 is the item's own text, since SubItems[0] holds it. On a bad row or
    /// column it returns a fixed prefix followed by the exception message instead of throwing.
    /// </summary>
    private string getColumnText(int row, int column)
    {
        string str = string.Empty;
        try
        {
            if (this._isVirtualMode)
            {
                return this._listData[row].SubItems[column].Text;
            }
            str = this._listview.Items[row].SubItems[column].Text;
        }
        catch (Exception exception)
        {
            str = "取列文本内容出错:" + exception.Message;
        }
        return str;
    }

    public string GetColumnText(int row, int column)
    {
        return this._listview.Invoke(this.getcolumntextdelegate, new object[] { row, column }).ToString();
    }

    /// <summary>
    /// Hit-tests client coordinates: GetItemAt finds the row, GetSubItemAt the column within it.
    /// When no row or cell is under the point, the null result makes the chain throw, the exception
    /// is swallowed, and an empty string is returned.
    /// </summary>
    private string getPointColumnText(int X, int Y)
    {
        string str = string.Empty;
        try
        {
            str = this._listview.GetItemAt(X, Y).GetSubItemAt(X, Y).Text;
        }
        catch (Exception)
        {
        }
        return str;
    }

    public string GetPointColumnText(int X, int Y)
    {
        return this._listview.Invoke(this.getpointcolumntextdelegate, new object[] { X, Y }).ToString();
    }

    /// <summary>
    /// Reads from whichever store is active. With no try block, an out-of-range row throws, and
    /// Invoke passes that exception on to the caller of GetRowItem.
    /// </summary>
    private ListViewItem getRowItem(int row)
    {
        ListViewItem item = null;
        if (this._isVirtualMode)
        {
            item = this._listData[row];
        }
        else
        {
            item = this._listview.Items[row];
        }
        return item;
    }

    public ListViewItem GetRowItem(int row)
    {
        return (ListViewItem)this._listview.Invoke(this.getrowitemdelegate, new object[] { row });
    }

    /// <summary>
    /// Any failure, including a row out of range, leaves flag false, so a bad index reads as not
    /// selected.
    /// </summary>
    private bool getRowSelectState(int row)
    {
        bool flag = false;
        try
        {
            if (this._isVirtualMode)
            {
                flag = this._listData[row].Selected;
            }
            else
            {
                flag = this._listview.Items[row].Selected;
            }
        }
        catch (Exception)
        {
        }
        return flag;
    }

    public bool GetRowSelectState(int row)
    {
        // The inner method never throws, so this always yields true or false.
        return (bool)this._listview.Invoke(this.getrowselectstatedelegate, new object[] { row });
    }

    /// <summary>
    /// Same shape as getRowSelectState but for Checked: any failure reads as unchecked.
    /// </summary>
    private bool getRowCheckState(int row)
    {
        bool flag = false;
        try
        {
            if (this._isVirtualMode)
            {
                flag = this._listData[row].Checked;
            }
            else
            {
                flag = this._listview.Items[row].Checked;
            }
        }
        catch (Exception)
        {
        }
        return flag;
    }

    public bool GetRowCheckState(int row)
    {
        return (bool)this._listview.Invoke(this.getrowcheckedstatedelegate, new object[] { row });
    }

    /// <summary>
    /// Filters row indexes by Type: 0 all rows, 1 checked, 2 unchecked, 3 selected, 4 unselected;
    /// any other value also takes all rows. Each test is its own Invoke per row, and ItemCount is
    /// read again on every pass. Example: four rows with rows 1 and 3 checked and Type 1 gives [1,
    /// 3].
    /// </summary>
    public List<int> GetRowIndexCollection(int Type)
    {
        List<int> list = new List<int>();
        for (int i = 0; i < this.ItemCount; i++)
        {
            try
            {
                if (Type == 0)
                {
                    list.Add(i);
                    continue;
                }
                if (Type == 1)
                {
                    if (this.GetRowCheckState(i))
                    {
                        list.Add(i);
                    }
                    continue;
                }
                if (Type == 2)
                {
                    if (!this.GetRowCheckState(i))
                    {
                        list.Add(i);
                    }
                    continue;
                }
                if (Type == 3)
                {
                    if (this.GetRowSelectState(i))
                    {
                        list.Add(i);
                    }
                    continue;
                }
                if (Type == 4)
                {
                    if (!this.GetRowSelectState(i))
                    {
                        list.Add(i);
                    }
                    continue;
                }
                // Reached only when Type is none of 0 to 4, because each earlier branch ends in
                // continue.
                list.Add(i);
            }
            catch (Exception)
            {
            }
        }
        return list;
    }

    /// <summary>
    /// Same Type filter as GetRowIndexCollection but collects items through GetRowItem; if
    /// GetRowItem throws for a row, the exception is caught here and that row is skipped.
    /// </summary>
    public List<ListViewItem> GetRowItemCollection(int Type)
    {
        List<ListViewItem> list = new List<ListViewItem>();
        for (int i = 0; i < this.ItemCount; i++)
        {
            try
            {
                if (Type == 0)
                {
                    list.Add(this.GetRowItem(i));
                    continue;
                }
                if (Type == 1)
                {
                    if (this.GetRowCheckState(i))
                    {
                        list.Add(this.GetRowItem(i));
                    }
                    continue;
                }
                if (Type == 2)
                {
                    if (!this.GetRowCheckState(i))
                    {
                        list.Add(this.GetRowItem(i));
                    }
                    continue;
                }
                if (Type == 3)
                {
                    if (this.GetRowSelectState(i))
                    {
                        list.Add(this.GetRowItem(i));
                    }
                    continue;
                }
                if (Type == 4)
                {
                    if (!this.GetRowSelectState(i))
                    {
                        list.Add(this.GetRowItem(i));
                    }
                    continue;
                }
                list.Add(this.GetRowItem(i));
            }
            catch (Exception)
            {
            }
        }
        return list;
    }

    /// <summary>
    /// Puts every subitem of lvi into the row starting at column 3: subitem i of lvi replaces
    /// column 3 + i, so an lvi with 2 subitems overwrites columns 3 and 4, and columns 0 to 2 are
    /// left as they are. Because lvi.SubItems[0] is lvi's own text, that text lands in column 3. If
    /// the row has too few columns the indexer throws, the loop stops, and the columns already
    /// replaced stay changed.
    /// </summary>
    private void modifyColumnItem(int row, ListViewItem lvi)
    {
        try
        {
            if (this._isVirtualMode)
            {
                for (int i = 0; i < lvi.SubItems.Count; i++)
                {
                    this._listData[row].SubItems[3 + i] = lvi.SubItems[i];
                }
            }
            else
            {
                for (int j = 0; j < lvi.SubItems.Count; j++)
                {
                    this._listview.Items[row].SubItems[j + 3] = lvi.SubItems[j];
                }
            }
        }
        catch
        {
        }
    }

    public void ModifyColumnItem(int row, ListViewItem lvi)
    {
        this._listview.Invoke(this.modifycolumnitemdelegate, new object[] { row, lvi });
    }

    /// <summary>
    /// Sets one cell's text; in virtual mode that cell's Bounds are invalidated afterwards so the
    /// area is painted again. A bad row or column is ignored.
    /// </summary>
    private void modifyColumnText(int row, int column, string text)
    {
        try
        {
            if (this._isVirtualMode)
            {
                this._listData[row].SubItems[column].Text = text;
                this._listview.Invalidate(this._listData[row].SubItems[column].Bounds);
            }
            else
            {
                this._listview.Items[row].SubItems[column].Text = text;
            }
        }
        catch (Exception)
        {
        }
    }

    public void ModifyColumnText(int row, int column, string text)
    {
        this._listview.Invoke(this.modifycolumntextdelegate, new object[] { row, column, text });
    }

    /// <summary>
    /// Hands the control the stored item for each index it asks for; with a null or empty list,
    /// e.Item is left unset. Exceptions, such as an index past the end, are swallowed.
    /// </summary>
    public void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
    {
        try
        {
            if ((this._listData == null) || (this._listData.Count == 0))
            {
            }
            else
            {
                e.Item = this._listData[e.ItemIndex];
                if (e.ItemIndex == this._listData.Count)
                {
                    this._listData = null;
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// In virtual mode, the row's first cell (SubItems[0].Bounds) is invalidated after the change
    /// so that area is painted again.
    /// </summary>
    private void setRowChecked(int row, bool ischecked)
    {
        try
        {
            if (this._isVirtualMode)
            {
                this._listData[row].Checked = ischecked;
                this._listview.Invalidate(this._listData[row].SubItems[0].Bounds);
            }
            else
            {
                this._listview.Items[row].Checked = ischecked;
            }
        }
        catch (Exception)
        {
        }
    }

    public void SetRowChecked(int row, bool IsChecked)
    {
        this._listview.Invoke(this.setrowitemcheckeddelegate, new object[] { row, IsChecked });
    }

    /// <summary>
    /// Sets the whole row's foreground color; the other columns show it only while the item's
    /// UseItemStyleForSubItems is true.
    /// </summary>
    private void setRowItemTextColor(int row, Color color)
    {
        try
        {
            if (this._isVirtualMode)
            {
                this._listData[row].ForeColor = color;
            }
            else
            {
                this._listview.Items[row].ForeColor = color;
            }
        }
        catch (Exception)
        {
        }
    }

    public void SetRowItemTextColor(int row, Color color)
    {
        this._listview.Invoke(this.setrowitemtextcolordelegate, new object[] { row, color });
    }

    /// <summary>
    /// UseItemStyleForSubItems is set to false first so the subitem's own ForeColor is used; from
    /// then on, setSubItemTextColor-style colors rule this row's later columns, and
    /// setRowItemTextColor no longer changes them.
    /// </summary>
    private void setSubItemTextColor(int row, int column, Color color)
    {
        try
        {
            if (this._isVirtualMode)
            {
                this._listData[row].UseItemStyleForSubItems = false;
                this._listData[row].SubItems[column].ForeColor = color;
            }
            else
            {
                this._listview.Items[row].UseItemStyleForSubItems = false;
                this._listview.Items[row].SubItems[column].ForeColor = color;
            }
        }
        catch (Exception)
        {
        }
    }

    public void SetSubItemTextColor(int row, int column, Color color)
    {
        this._listview.Invoke(this.setsubitemtextcolordelegate, new object[] { row, column, color });
    }

    /// <summary>
    /// Hooked only in virtual checkbox mode with OwnerDraw on. It asks the control to draw the row
    /// in its default way, and for an unchecked item sets Checked to true and then back to false,
    /// ending with the same value. Only NotImplementedException is caught, so other exceptions
    /// leave the handler.
    /// </summary>
    private void _listview_DrawItem(object sender, DrawListViewItemEventArgs e)
    {
        try
        {
            e.DrawDefault = true;
            if (!e.Item.Checked)
            {
                e.Item.Checked = true;
                e.Item.Checked = false;
            }
        }
        catch (NotImplementedException)
        {
        }
    }

    /// <summary>
    /// Toggles Checked when the click lands less than 16 pixels (0x10) right of the item's left
    /// edge: with Bounds.Left 0, a click at X 10 toggles and a click at X 20 does not. The item's
    /// Bounds are then invalidated so it repaints.
    /// </summary>
    private void _listview_MouseClick(object sender, MouseEventArgs e)
    {
        try
        {
            ListView view = (ListView)sender;
            ListViewItem itemAt = view.GetItemAt(e.X, e.Y);
            if ((itemAt != null) && (e.X < (itemAt.Bounds.Left + 0x10)))
            {
                itemAt.Checked = !itemAt.Checked;
                view.Invalidate(itemAt.Bounds);
            }
        }
        catch (NotImplementedException)
        {
        }
    }

    /// <summary>
    /// A double-click over a row only invalidates that row's Bounds; the check state is not changed
    /// here.
    /// </summary>
    private void _listview_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        try
        {
            ListView view = (ListView)sender;
            ListViewItem itemAt = view.GetItemAt(e.X, e.Y);
            if (itemAt != null)
            {
                view.Invalidate(itemAt.Bounds);
            }
        }
        catch (NotImplementedException)
        {
        }
    }

    /// <summary>
    /// Does no work; handlers hooked onto the control are not removed when this object is
    /// finalized.
    /// </summary>
    ~ListViewLib()
    {
    }

    /// <summary>
    /// Must be set before any other member is used, because every Invoke, ItemCount and the
    /// IsVirtualMode and IsCheckBox setters read this field. Replacing it leaves handlers already
    /// hooked on the previous control in place.
    /// </summary>
    public ListViewNF ListView
    {
        get
        {
            return this._listview;
        }
        set
        {
            this._listview = value;
        }
    }

    /// <summary>
    /// Reads the count directly, without Invoke: from _listData in virtual mode, otherwise from
    /// Items. In virtual mode it throws if _listData was never created.
    /// </summary>
    public int ItemCount
    {
        get
        {
            if (this._isVirtualMode)
            {
                return this._listData.Count;
            }
            return this._listview.Items.Count;
        }
    }

    /// <summary>
    /// Setting any value first clears Items and then switches the control's VirtualMode. Only true
    /// creates a fresh empty _listData, dropping rows held before; false leaves _listData as it
    /// was. The setter runs on the calling thread.
    /// </summary>
    public bool IsVirtualMode
    {
        get
        {
            return this._isVirtualMode;
        }
        set
        {
            this._listview.Items.Clear();
            this._isVirtualMode = value;
            this._listview.VirtualMode = value;
            if (value)
            {
                this._listData = new List<ListViewItem>();
            }
        }
    }

    /// <summary>
    /// Switches the control's CheckBoxes at once, but in virtual mode the owner-draw and mouse
    /// handlers are hooked only by the next row add.
    /// </summary>
    public bool IsCheckBox
    {
        get
        {
            return this._isCheckBox;
        }
        set
        {
            this._isCheckBox = value;
            this._listview.CheckBoxes = value;
        }
    }

    /// <summary>
    /// Returns the live list itself; adding or removing through it leaves VirtualListSize unchanged
    /// until an add or delete method here updates it.
    /// </summary>
    public List<ListViewItem> ListData
    {
        get
        {
            return this._listData;
        }
    }
}
