/*
 * Implements a report table as a WPF Grid whose cells are A_BindLable children placed through the
 * Grid.Row, Grid.Column and span attached properties. The row and column methods first edit the
 * row or column definitions. They then walk every child to shift positions, widen or shrink spans,
 * add filler cells and adjust borders, so that each cell draws its right and bottom edges and only
 * the outer cells draw the left and top lines. Cell merging takes a snapshot of positions, checks
 * that the chosen cells are contiguous, keeps the first one and absorbs the rest. Selection,
 * moving and the editing frame are handed to an A_WorkSelect, which must be attached through
 * SetworkSelect before Work, ShowWrok or HideWrok run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Valvario.Window.Controls.CustomType;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;

namespace Valvario.Window.Controls
{
    [Design("简单报表", "Valvario.Window.Controls.A_TableGrid,Valvario.Window.Controls", "基本", 0, 0)]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]

    /// <summary>
    /// 报表控件
    /// </summary>
    public class A_TableGrid : System.Windows.Controls.Grid, IValvarioControl, ITableGrid
    {
        /// <summary>
        /// Companion selection element that carries the editing frame. It stays null until
        /// SetworkSelect assigns it, and Work, ShowWrok and HideWrok call into it without a null
        /// check, so it must be attached first; only the workType property tolerates its absence.
        /// </summary>
        private A_WorkSelect workSelect = null;

        private PointItemCollection _DataPoints = new PointItemCollection();
        private TextValueCollection _PropertyBindData = new TextValueCollection();
        private TextValueCollection _ScriptEvents = new TextValueCollection();
        /// <summary>
        /// Starts as an empty string rather than null, so the lazy computation in the
        /// BackgroundImageBody getter runs only after null has been assigned; otherwise the
        /// Background setter keeps it in step.
        /// </summary>
        private string _BackgroundImageBody = string.Empty;
        /// <summary>
        /// Starts null, so the first read of OpacityMaskImageBody derives the string from the
        /// current OpacityMask brush.
        /// </summary>
        private string _OpacityMaskImageBody = null;

        public A_TableGrid()
        {
            // Top and left alignment make Margin.Left and Margin.Top act as the control's position
            // within its parent, which is how CorrectionOffset, GetThickness and
            // CheckIsAppointArea read it.
            this.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
        }

        /// <summary>
        /// 默认变形
        /// </summary>
        /// <param name="x">x偏移(通常鼠标控制)</param>
        /// <param name="y">y偏移(通常鼠标控制)</param>
        /// <param name="nx">左偏移(通常键盘控制)</param>
        /// <param name="ny">右偏移(通常键盘控制)</param>
        public void Work(double x, double y, double nx, double ny)
        {
            // Passes the mouse deltas and keyboard offsets straight to the attached selection
            // element, which performs the move or resize.
            workSelect.Work(x, y, nx, ny);
        }
        /// <summary>
        /// 控件事件
        /// </summary>
        public virtual System.Reflection.EventInfo[] GetEvents
        {
            // DeclaredOnly on typeof(Grid) returns only the public instance events that Grid
            // itself declares, not those inherited from Panel or further up, and not any declared
            // on this class.
            get { return typeof(System.Windows.Controls.Grid).GetEvents(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance); }
        }

        /// <summary>
        /// 显示组合空间
        /// </summary>
        /// <param name="workType"></param>
        public virtual void ShowWrok(WorkType workType)
        {
            workSelect.ShowWrok(workType);
        }

        /// <summary>
        /// 偏移校正(比如:从一个容器移到另一个容器时,因为容器坐标系从来都是绝对位置)
        /// </summary>
        /// <param name="left">左变化</param>
        /// <param name="top">上变化</param>
        public virtual void CorrectionOffset(double left, double top)
        {
            // Adds the deltas to the current left and top and zeroes right and bottom. Example:
            // margin left 10, top 20 with left 5 and top -3 becomes left 15, top 17.
            Margin = new System.Windows.Thickness(Margin.Left + left, Margin.Top + top, 0, 0);
        }

        /// <summary>
        /// 获取控件参数:Left,Top, Width,Height
        /// </summary>
        public System.Windows.Thickness GetThickness
        {
            get
            {
                // Packs position and size into one Thickness: Left and Top hold the margin
                // offsets, while Right and Bottom carry Width and Height rather than margins. An
                // unset Width or Height is NaN in WPF, so that value lands in those slots.
                return new System.Windows.Thickness(Margin.Left, Margin.Top, Width, Height);
            }
        }

        public virtual object[] contextMenuList
        {
            get
            {
                // The two menu items are built once and cached in contextMenu, so repeated reads
                // return the same array and the Click handlers are attached only once.
                if (contextMenu == null)
                {
                    contextMenu = new object[2];
                    System.Windows.Controls.MenuItem MenuItem0 = new System.Windows.Controls.MenuItem();
                    MenuItem0.Header = "增加新行";
                    MenuItem0.Click += new System.Windows.RoutedEventHandler(addrow_menu_Click);
                    contextMenu[0] = MenuItem0;
                    System.Windows.Controls.MenuItem MenuItem1 = new System.Windows.Controls.MenuItem();
                    MenuItem1.Header = "增加新列";
                    MenuItem1.Click += new System.Windows.RoutedEventHandler(addcol_menu_Click);
                    contextMenu[1] = MenuItem1;
                    return contextMenu;
                }
                else
                {
                    return contextMenu;
                }
            }
        }

        private void addrow_menu_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Appends one row at the bottom with a cell for every existing column.
            AddNewRow(1);
        }

        private void addcol_menu_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Appends one column at the right end with a cell for every existing row.
            AddNewColumn(1);
        }

        private object[] contextMenu;

        private WorkType workType
        {
            get
            {
                // Reports None while no selection element is attached; the setter below silently
                // ignores assignments in that state.
                if (this.workSelect != null)
                    return this.workSelect.workType;
                else
                    return WorkType.None;
            }
            set
            {
                if (this.workSelect != null)
                {
                    this.workSelect.workType = value;
                }
            }
        }
        /// <summary>
        /// 获取工作类型
        /// </summary>
        /// <returns></returns>
        public WorkType GetWorkType()
        {
            return this.workType;
        }

        /// <summary>
        /// 增加新行
        /// </summary>
        /// <param name="count"></param>
        public void AddNewRow(int count)
        {

            // Each pass adds one row definition and then one cell per existing column. With zero
            // columns only the row definitions are added, and a count of zero or less does
            // nothing.
            for (int i = 0; i < count; i++)
            {
                System.Windows.Controls.RowDefinition RowDefinition1 = new System.Windows.Controls.RowDefinition();
                this.RowDefinitions.Add(RowDefinition1);
                for (int j = 0; j < this.ColumnDefinitions.Count; j++)
                {
                    A_BindLable A_BindLable1 = new A_BindLable();
                    // Count - 1 is the index of the row just added in this pass.
                    A_BindLable1.SetValue(Grid.RowProperty, this.RowDefinitions.Count - 1);
                    A_BindLable1.SetValue(Grid.ColumnProperty, j);
                    // Only cells in column 0 get a left line and only cells in row 0 get a top
                    // line, while right and bottom are always 1, so neighbouring cells share a
                    // single line instead of doubling it. Example: the cell at row 2, column 0
                    // gets left 1, top 0, right 1, bottom 1.
                    A_BindLable1.BorderThickness = new Thickness(j > 0 ? 0 : 1, (this.RowDefinitions.Count - 1) > 0 ? 0 : 1, 1, 1);
                    A_BindLable1.BorderBrush = System.Windows.Media.Brushes.Black;
                    // A GUID with hyphens turned into underscores gives each cell a unique name
                    // that is a valid WPF element name, since hyphens are not allowed in such
                    // names.
                    A_BindLable1.Name = "item_" + System.Guid.NewGuid().ToString().Replace('-', '_');
                    this.Children.Add(A_BindLable1);
                }
            }
        }
        /// <summary>
        /// 增加新列
        /// </summary>
        /// <param name="count"></param>
        public void AddNewColumn(int count)
        {

            // Mirrors AddNewRow: each pass appends one column at the right end and fills it with a
            // cell for every existing row.
            for (int i = 0; i < count; i++)
            {
                System.Windows.Controls.ColumnDefinition ColumnDefinition1 = new System.Windows.Controls.ColumnDefinition();
                this.ColumnDefinitions.Add(ColumnDefinition1);
                for (int j = 0; j < this.RowDefinitions.Count; j++)
                {
                    A_BindLable A_BindLable1 = new A_BindLable();
                    //可以定位式在指定行
                    A_BindLable1.SetValue(Grid.ColumnProperty, this.ColumnDefinitions.Count - 1);
                    A_BindLable1.SetValue(Grid.RowProperty, j);
                    // Left line only when this is the first column and top line only on row 0, the
                    // same border rule AddNewRow uses.
                    A_BindLable1.BorderThickness = new Thickness((this.ColumnDefinitions.Count - 1) > 0 ? 0 : 1,
                                                                 j > 0 ? 0 : 1,  1, 1);
                    A_BindLable1.BorderBrush = System.Windows.Media.Brushes.Black;
                    A_BindLable1.Name = "item_" + System.Guid.NewGuid().ToString().Replace('-', '_');
                    this.Children.Add(A_BindLable1);
                }
            }
        }


        /// <summary>
        /// 指定位置插入（在添加新列）
        /// </summary>
        /// <param name="insertindex"></param>
        public void InsertNewColumn(int insertindex)
        {
            System.Windows.Controls.ColumnDefinition ColumnDefinition1 = new System.Windows.Controls.ColumnDefinition();
            // The definition is inserted first, and the loop below then moves the children so
            // their indices match the shifted columns.
            this.ColumnDefinitions.Insert(insertindex, ColumnDefinition1);
            int _columncount = 0;
            int _columnspan = 0;
            int _rowindex = 0;
            int _rowspan = 0;
            //找到插入列上下列跨列项目  下一步按跨行分组
            List<int> spanrows = new List<int>();

            // Each existing child is examined once. Cells at or right of the insert index move one
            // column right, and cells starting left of it whose span reaches across the index
            // widen instead.
            foreach (System.Windows.UIElement item in this.Children)
            {
                _columncount = Convert.ToInt32(item.GetValue(Grid.ColumnProperty));
                _columnspan = Convert.ToInt32(item.GetValue(Grid.ColumnSpanProperty));
                _rowindex = Convert.ToInt32(item.GetValue(Grid.RowProperty));
                _rowspan = Convert.ToInt32(item.GetValue(Grid.RowSpanProperty));

                // A cell that starts exactly at insertindex is shifted rather than widened, so the
                // new column opens to its left.
                if (_columncount >= insertindex)
                {
                    item.SetValue(Grid.ColumnProperty, (_columncount + 1));
                }
                else
                {
                    if (_columnspan > 1)
                    {
                        //跨列影响
                        if (_columncount < insertindex && insertindex <= (_columncount + _columnspan - 1))
                        {
                            // Example: a cell at column 1 with span 3 covers columns 1 to 3.
                            // Inserting at 2 gives 1 < 2 and 2 <= 3, so its span becomes 4 and it
                            // covers the new column. The rows it spans are recorded so that no
                            // filler cell is placed under it.
                            item.SetValue(Grid.ColumnSpanProperty, _columnspan + 1);
                            for (int _i = 0; _i < _rowspan; _i++)
                            {
                                spanrows.Add(_i + _rowindex);
                            }
                        }
                    }
                }
                // When inserting at the far left, the cells that were in column 0 (the value read
                // before the shift above) drop their left line, because the new column 0 cells now
                // draw the outer edge.
                if (insertindex == 0)
                {
                    if (_columncount == 0)
                    {
                        var borders = (System.Windows.Thickness)item.GetValue(System.Windows.Controls.Control.BorderThicknessProperty);
                        borders.Left = 0;
                        item.SetValue(System.Windows.Controls.Control.BorderThicknessProperty, borders);
                    }
                }
            }
            //按在此位置弥补空白项目
            for (int i = 0; i < this.RowDefinitions.Count; i++)
            {
                // Rows listed in spanrows are already covered by a widened cell. Every other row
                // gets a new cell at the inserted column, using the same border rule as
                // AddNewColumn.
                if (!spanrows.Contains(i))
                {
                    A_BindLable A_BindLable1 = new A_BindLable();
                    A_BindLable1.SetValue(Grid.RowProperty, i);
                    A_BindLable1.SetValue(Grid.ColumnProperty, insertindex);
                    A_BindLable1.BorderThickness = new Thickness(insertindex > 0 ? 0 : 1,i > 0 ? 0 : 1, 1, 1);
                    A_BindLable1.BorderBrush = System.Windows.Media.Brushes.Black;
                    A_BindLable1.Name = "item_" + System.Guid.NewGuid().ToString().Replace('-', '_');
                    this.Children.Add(A_BindLable1);
                }
            }
        }

        /// <summary>
        /// 指定位置插，在添加新行
        /// </summary>
        /// <param name="insertindex"></param>
        public void InsertNewRow(int insertindex)
        {
            System.Windows.Controls.RowDefinition RowDefinition1 = new System.Windows.Controls.RowDefinition();
            // The row definition is inserted before the children are moved, the same order
            // InsertNewColumn uses.
            this.RowDefinitions.Insert(insertindex, RowDefinition1);

            int _columncount = 0;
            int _columnspan = 0;
            int _rowindex = 0;
            int _rowspan = 0;
            //找到插入行左右行跨行项目  下一步按跨行分组
            List<int> spancolumns = new List<int>();

            foreach (System.Windows.UIElement item in this.Children)
            {
                _columncount = Convert.ToInt32(item.GetValue(Grid.ColumnProperty));
                _columnspan = Convert.ToInt32(item.GetValue(Grid.ColumnSpanProperty));
                _rowindex = Convert.ToInt32(item.GetValue(Grid.RowProperty));
                _rowspan = Convert.ToInt32(item.GetValue(Grid.RowSpanProperty));
                // Cells at or below the insert index move down one row; a cell starting exactly at
                // insertindex is shifted rather than stretched.
                if (_rowindex >= insertindex)
                {
                    item.SetValue(Grid.RowProperty, (_rowindex + 1));
                }
                else
                {
                    if (_rowspan > 1)
                    {
                        //跨行影响行
                        if (_rowindex <= insertindex && insertindex <= (_rowindex + _rowspan - 1))
                        {
                            // Example: a cell at row 0 with span 2 covers rows 0 and 1. Inserting
                            // at 1 stretches it to span 3, and its columns are recorded in
                            // spancolumns so the filler loop leaves them empty.
                            item.SetValue(Grid.RowSpanProperty, _rowspan + 1);
                            for (int _i = 0; _i < _columnspan; _i++)
                            {
                                spancolumns.Add(_i + _columncount);
                            }
                        }
                    }
                }

                // Inserting at the top strips the top line from the cells that were in row 0,
                // because the new row 0 cells draw it.
                if (insertindex == 0)
                {
                    if (_rowindex == 0)
                    {
                        var borders = (System.Windows.Thickness)item.GetValue(System.Windows.Controls.Control.BorderThicknessProperty);
                        borders.Top = 0;
                        item.SetValue(System.Windows.Controls.Control.BorderThicknessProperty, borders);
                    }
                }
            }
            //按在此位置弥补空白项目
            for (int i = 0; i < this.ColumnDefinitions.Count; i++)
            {
                // Each column not covered by a stretched cell gets a new cell in the inserted row,
                // with a left line only in column 0 and a top line only when inserting at the top.
                if (!spancolumns.Contains(i))
                {
                    A_BindLable A_BindLable1 = new A_BindLable();
                    A_BindLable1.SetValue(Grid.RowProperty, insertindex);
                    A_BindLable1.SetValue(Grid.ColumnProperty, i);
                    A_BindLable1.BorderBrush = System.Windows.Media.Brushes.Black;
                    A_BindLable1.BorderThickness = new Thickness(i > 0 ? 0 : 1, insertindex > 0 ? 0 : 1, 1, 1);
                    A_BindLable1.Name = "item_" + System.Guid.NewGuid().ToString().Replace('-', '_');
                    this.Children.Add(A_BindLable1);
                }
            }
        }

        /// <summary>
        /// 删除指定列
        /// </summary>
        /// <param name="index"></param>
        public void RemoveColumn(int index)
        {
            if (ColumnDefinitions.Count >= (index - 1))
            {
                int _columncount = 0;
                int _columnspan = 0;
                // Cells to delete are collected first and removed after the loop, because changing
                // Children while enumerating it would break the enumeration.
                System.Collections.Generic.List<UIElement> nochildren = new System.Collections.Generic.List<UIElement>();
                foreach (object item in this.Children)
                {
                    UIElement element = ((System.Windows.UIElement)(item));
                    _columncount = Convert.ToInt32(element.GetValue(Grid.ColumnProperty));
                    _columnspan = Convert.ToInt32(element.GetValue(Grid.ColumnSpanProperty));
                    // A cell that occupies only this column is deleted; every other cell is kept
                    // and adjusted below.
                    if (_columncount == index && _columnspan == 1)
                    {
                        nochildren.Add(element);
                    }
                    else
                    {
                        //删除的列，单元项又跨列
                        if (_columncount == index && _columnspan > 1)
                        {
                            // A cell that starts at the removed column but spans further keeps its
                            // column index and loses one unit of span, so the next column slides
                            // in under it. Example: column 2, span 3 with index 2 becomes column
                            // 2, span 2.
                            element.SetValue(Grid.ColumnSpanProperty, _columnspan - 1);
                        }
                        else
                        {
                            if (_columncount <= index
                                && index <= (_columncount + _columnspan - 1))
                            {
                                // A cell starting left of the removed column whose span reaches it
                                // shrinks by one. Example: column 1, span 3 covers 1 to 3, and
                                // removing column 2 leaves span 2.
                                element.SetValue(Grid.ColumnSpanProperty, _columnspan - 1);
                            }
                            else
                            {
                                if (_columncount > index)
                                {
                                    // Cells wholly to the right slide one column left to follow
                                    // the removed definition.
                                    element.SetValue(Grid.ColumnProperty, _columncount - 1);
                                }
                            }
                        }
                    }
                    // Removing the first column turns the old column 1 cells into the new first
                    // column, so they regain the outer left line; the check uses the column value
                    // read before the shift.
                    if (index == 0)
                    {
                        if (_columncount == 1)
                        {
                            var borders = (System.Windows.Thickness)element.GetValue(System.Windows.Controls.Control.BorderThicknessProperty);
                            borders.Left = 1;
                            element.SetValue(System.Windows.Controls.Control.BorderThicknessProperty, borders);
                        }
                    }
                }
                foreach (var item in nochildren)
                {
                    var it = item;
                    Children.Remove(it);
                }
                // The definition is removed last, after the children have been repositioned
                // against the old indices.
                ColumnDefinitions.RemoveAt(index);
            }
        }
        /// <summary>
        /// 合并相邻项目
        /// </summary>
        /// <param name="items"></param>
        public void UniteItem(System.Windows.UIElement[] items)
        {
            // Positions and spans are captured once into GridItemStructure records, so the
            // contiguity checks and the sorting work on plain numbers rather than re-reading
            // attached properties.
            System.Collections.Generic.List<GridItemStructure> layout = new System.Collections.Generic.List<GridItemStructure>();

            foreach (var item in items)
            {
                GridItemStructure _GridItemStructure = new GridItemStructure();
                _GridItemStructure.Row = Convert.ToInt32(item.GetValue(Grid.RowProperty));
                _GridItemStructure.Column = Convert.ToInt32(item.GetValue(Grid.ColumnProperty));
                _GridItemStructure.ColumnSpan = Convert.ToInt32(item.GetValue(Grid.ColumnSpanProperty));
                _GridItemStructure.RowSpan = Convert.ToInt32(item.GetValue(Grid.RowSpanProperty));
                _GridItemStructure.ItemTarget = item;
                layout.Add(_GridItemStructure);
            }

            //检查行列是否连续
            if (isCheckRowSeries(layout))
            {
                // Vertical merge: after sorting by row, the topmost cell survives, the others'
                // texts are appended to it one per line, and the absorbed cells are removed from
                // the grid. Every item is cast to A_BindLable here, so the selection must consist
                // of such cells.
                layout = layout.OrderBy(ord => ord.Row).ToList();
                A_BindLable _A_BindLable = layout[0].ItemTarget as A_BindLable;
                for (int i = 1; i < layout.Count; i++)
                {
                    _A_BindLable.Text = _A_BindLable.Text + "\n" + ((A_BindLable)layout[i].ItemTarget).Text;
                    this.Children.Remove(layout[i].ItemTarget);
                }
                // The span grows by each absorbed cell's span. Example: cells at rows 2, 3 and 4, each
                // span 1, become row 2, span 3.
                _A_BindLable.SetValue(Grid.RowSpanProperty, layout.Sum(l => l.RowSpan));
            }

            //检查列是否连续
            if (isCheckColSeries(layout))
            {
                // Horizontal merge works the same way, ordered by column: the leftmost cell keeps
                // the joined text and its column span becomes the sum of all spans. Example:
                // columns 1 (span 2) and 3 (span 1) on the same row become column 1, span 3.
                layout = layout.OrderBy(ord => ord.Column).ToList();
                A_BindLable _A_BindLable = layout[0].ItemTarget as A_BindLable;
                for (int i = 1; i < layout.Count; i++)
                {
                    _A_BindLable.Text = _A_BindLable.Text + "\n" + ((A_BindLable)layout[i].ItemTarget).Text;
                    this.Children.Remove(layout[i].ItemTarget);
                }

                _A_BindLable.SetValue(Grid.ColumnSpanProperty, layout.Sum(l => l.ColumnSpan));
            }

        }

        /// <summary>
        /// 横向连续性检查
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        private bool isCheckColSeries(List<GridItemStructure> items)
        {
            // After sorting a copy by column, the cells pass only if each starts exactly where the
            // previous one ends and all share the first cell's row and row span. Example: column 0
            // span 2, then column 2 span 1 on the same row passes; column 0 span 1, then column 2
            // fails because column 1 is skipped. A list of zero or one item never enters the loop
            // and returns true.
            items = items.OrderBy(ord => ord.Column).ToList();
            for (int i = 1; i < items.Count; i++)
            {
                if (items[i].Column != items[i - 1].Column + items[i - 1].ColumnSpan
                    || items[i].Row != items[0].Row || items[i].RowSpan != items[0].RowSpan)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 纵向连续性检查
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        private bool isCheckRowSeries(List<GridItemStructure> items)
        {
            // The same test down the rows: each cell must start at the previous row plus its row
            // span and share the first cell's column and column span. The reassignment sorts a
            // local copy, so the caller's list keeps its order.
            items = items.OrderBy(ord => ord.Row).ToList();
            for (int i = 1; i < items.Count; i++)
            {
                if (items[i].Row != items[i - 1].Row + items[i - 1].RowSpan
                    || items[i].Column != items[0].Column || items[i].ColumnSpan != items[0].ColumnSpan)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 列-分离项目
        /// </summary>
        /// <param name="items"></param>
        public void ApartColItem(System.Windows.UIElement items)
        {
        }

        /// <summary>
        /// 行-分离项目
        /// </summary>
        /// <param name="items"></param>
        public void ApartRowItem(System.Windows.UIElement items)
        {
        }

        /// <summary>
        /// 删除指定行
        /// </summary>
        /// <param name="index"></param>
        public void RemoveRow(int index)
        {
            // Mirrors RemoveColumn along rows: single-row cells in the row are collected for
            // deletion, cells spanning it shrink by one, cells below move up, and the row
            // definition is dropped last.
            if (RowDefinitions.Count >= (index - 1))
            {
                int _rowindex = 0;
                int _rowspan = 0;
                System.Collections.Generic.List<UIElement> nochildren = new System.Collections.Generic.List<UIElement>();
                foreach (object item in this.Children)
                {
                    UIElement element = ((System.Windows.UIElement)(item));
                    _rowindex = Convert.ToInt32(element.GetValue(Grid.RowProperty));
                    _rowspan = Convert.ToInt32(element.GetValue(Grid.RowSpanProperty));
                    if (_rowindex == index && _rowspan == 1)
                    {
                        nochildren.Add(element);
                    }
                    else
                    {
                        //删除的行，单元项又跨行
                        if (_rowindex == index && _rowspan > 1)
                        {
                            // A cell that starts at the removed row with a larger span stays put
                            // and shrinks, so the next row slides under it. Example: row 3, span 2
                            // with index 3 becomes row 3, span 1.
                            element.SetValue(Grid.RowSpanProperty, _rowspan - 1);
                        }
                        else
                        {
                            if (_rowindex <= index && index <= (_rowindex + _rowspan - 1))
                            {
                                element.SetValue(Grid.RowSpanProperty, _rowspan - 1);
                            }
                            else
                            {
                                if (_rowindex > index)
                                {
                                    // Cells below the removed row move up one row to keep their
                                    // place relative to the remaining definitions.
                                    element.SetValue(Grid.RowProperty, _rowindex - 1);
                                }
                            }
                        }
                    }
                    // After the top row is removed, the cells from the old row 1 become the first
                    // row and get back the outer top line.
                    if (index == 0)
                    {
                        if (_rowindex == 1)
                        {
                            var borders = (System.Windows.Thickness)element.GetValue(System.Windows.Controls.Control.BorderThicknessProperty);
                            borders.Top = 1;
                            element.SetValue(System.Windows.Controls.Control.BorderThicknessProperty, borders);
                        }
                    }
                }
                foreach (var item in nochildren)
                {
                    var it = item;
                    Children.Remove(it);
                }
                RowDefinitions.RemoveAt(index);
            }
        }

        private void A_UI_PreviewMouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            //鼠标进入时设置焦点
            this.Focusable = true;
            // The grid is made focusable just before Keyboard.Focus, so it can take keyboard focus
            // when the mouse moves over it.
            System.Windows.Input.Keyboard.Focus(this);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }

        /// <summary>
        /// 状态全在允许范围内
        /// </summary>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <returns></returns>
        public virtual bool CheckIsAppointArea(double left, double right, double top, double bottom)
        {
            // Treats Margin.Left and Margin.Top as the control's position and requires the whole
            // rectangle to lie inside the bounds. Example: bounds left 0, right 200, top 0, bottom
            // 100 with margin 10, 10, width 150 and height 80 give 160 <= 200 and 90 <= 100, so
            // the result is true. An unset Width or Height is NaN, and every comparison with NaN
            // is false, so the result is then false.
            System.Windows.Thickness mt = this.Margin;
            if (mt.Left >= left && mt.Top >= top)
            {
                double height = this.Height;
                double width = this.Width;
                if ((height + mt.Top) <= bottom && (width + mt.Left) <= right)
                {
                    return true;
                }
            }
            return false;
        }

        public virtual System.Windows.UIElement CopyThis()
        {
            // MemberwiseClone copies fields shallowly, so the copy shares the same collections,
            // context menu array and selection element references as this control.
            System.Windows.UIElement l_current = (System.Windows.UIElement)this.MemberwiseClone();
            return l_current;
        }

        public System.Windows.UIElement SetworkSelect
        {
            set
            {
                // The value is cast to A_WorkSelect, so passing another element type throws
                // InvalidCastException, and null detaches the selection element.
                workSelect = (A_WorkSelect)value;
            }
        }

        public System.Windows.UIElement GetworkSelect
        {
            get
            {
                return this.workSelect;
            }
        }

        /// <summary>
        /// Parameterless overload. Like the other forwarding members, it requires workSelect to be
        /// set.
        /// </summary>
        public void ShowWrok()
        {
            workSelect.ShowWrok();
        }

        public void HideWrok()
        {
            workSelect.HideWrok();
        }

        /// <summary>
        /// 控件图标
        /// </summary>
        public static System.Windows.Controls.Image IcoShow
        {
            get
            {
                // A new 128 by 128 Image is built on every read. The icon is loaded from the ICO
                // folder under the application base directory only if the file exists; otherwise
                // the image has no source.
                System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                image.Height = 128;
                image.Width = 128;
                string path = System.AppDomain.CurrentDomain.BaseDirectory + "ICO\\GridTable.ico";
                if (System.IO.File.Exists(path))
                {
                    System.Uri uri = new System.Uri(path);
                    BitmapImage bitmap = new BitmapImage(uri);
                    image.Source = bitmap;
                }
                return image;
            }
        }

        /// <summary>
        /// Content visibility makes the designer serializer write the collection's items rather
        /// than the property reference. Unlike the two collections below, this one also has a
        /// setter that swaps the whole collection.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PointItemCollection DataPoints
        {
            get
            {
                return _DataPoints;
            }
            set
            {
                _DataPoints = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValueCollection PropertyBindData
        {
            get
            {
                return _PropertyBindData;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextValueCollection ScriptEvents
        {
            get
            {
                return _ScriptEvents;
            }
        }

        /// <summary>
        /// Hidden keeps the serializer from writing the brush itself. The setter also refreshes the
        /// cached string form through BaseControl.SetImageSourceBody, which receives the field by
        /// reference so it can replace it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new System.Windows.Media.Brush Background
        {
            get
            {
                return base.Background;
            }
            set
            {
                base.Background = value;
                BaseControl.SetImageSourceBody(ref _BackgroundImageBody, value);
            }
        }

        public string BackgroundImageBody
        {
            get
            {
                // The string is derived from the current brush only when the cache is null;
                // otherwise the cached text is returned as is.
                if (_BackgroundImageBody == null)
                {
                    BaseControl.SetImageSourceBody(ref _BackgroundImageBody, Background);
                }
                return _BackgroundImageBody;
            }
            set
            {
                // Stores the text and applies it to the panel's BackgroundProperty through
                // BaseControl.SetImageBody, so setting the string also changes the brush.
                _BackgroundImageBody = value;
                BaseControl.SetImageBody(this, System.Windows.Controls.Panel.BackgroundProperty, value);
            }
        }

        public string OpacityMaskImageBody
        {
            get
            {
                // The field is null on the first read, so the string is derived from OpacityMask
                // at that point.
                if (_OpacityMaskImageBody == null)
                {
                    BaseControl.SetImageSourceBody(ref _OpacityMaskImageBody, OpacityMask);
                }
                return _OpacityMaskImageBody;
            }
            set
            {
                _OpacityMaskImageBody = value;
                // Applies the text to OpacityMaskProperty, the same path BackgroundImageBody uses
                // for the background.
                BaseControl.SetImageBody(this, System.Windows.UIElement.OpacityMaskProperty, value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new System.Windows.Media.Brush OpacityMask
        {
            get
            {
                return base.OpacityMask;
            }
            set
            {
                // Keeps the cached string in step with the new mask brush, as the Background
                // setter does.
                base.OpacityMask = value;
                BaseControl.SetImageSourceBody(ref _OpacityMaskImageBody, value);
            }
        }

        public event System.EventHandler DataChange;

        public string WcfServiceAddres { get; set; }
    }
}
