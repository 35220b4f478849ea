/*
 * A templated WPF label that shows a Text dependency property inside a Border and TextBlock, which
 * it takes from its control template. When the label sits in an A_TableGrid as a grid item, it
 * offers a context menu that is built once and cached. Each menu handler reads the label's own
 * Grid.Row or Grid.Column and asks the parent table to insert or remove that row or column, or to
 * resize it. The remaining properties are plain fields for popup-window settings, a trend page, a
 * display mode, and high/low threshold values with matching brushes.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;
using System.Windows.Media.TextFormatting;
using System.ComponentModel;
using Valvario.Window;
using Valvario.Window.Controls;
using Valvario.DataContract;
using System.Xml.Serialization;
using System.IO;
using System;
namespace Valvario.Window.Controls;
[Design("绑定标签", "Valvario.Window.Controls.A_BindLable,Valvario.Window.Controls", "基本", 0.0, 0.0)]
public class A_BindLable : BaseControl
{
	/// <summary>
	/// A separate property named "RenderTransform" is registered here with this class as owner. The
	/// RenderTransform override below reads and writes this property, not
	/// UIElement.RenderTransformProperty.
	/// </summary>
	public static readonly DependencyProperty RenderTransformProperty = DependencyProperty.Register
	(
		"RenderTransform",            // 属性名
		typeof(Transform),			 // 属性类型
		typeof(A_BindLable),           // 拥有该属性的类型，
		new PropertyMetadata(null)    // 属性初始值
	);



	/// <summary>
	/// These start as standalone instances. OnApplyTemplate replaces them with the template parts,
	/// so before the template is applied they are attached to nothing.
	/// </summary>
	private Border palel = new Border();

	private TextBlock lable = new TextBlock();

	/// <summary>
	/// Both content alignments default to Center. They are dependency properties, so a style or
	/// binding can set them.
	/// </summary>
	public static readonly DependencyProperty ContentHorizontalAlignmentProperty = DependencyProperty.Register
	(
		"ContentHorizontalAlignment",
		typeof(HorizontalAlignment),
		typeof(A_BindLable),
		new PropertyMetadata(HorizontalAlignment.Center)
	);

	public static readonly DependencyProperty ContentVerticalAlignmentProperty = DependencyProperty.Register
	(
		"ContentVerticalAlignment",
		typeof(VerticalAlignment),
		typeof(A_BindLable),
		new PropertyMetadata(VerticalAlignment.Center)
	);

	/// <summary>
	/// Until a binding or setter supplies a value, the label reads "Not Binding Data".
	/// </summary>
	public static readonly DependencyProperty TextProperty = DependencyProperty.Register
	(
		"Text",
		typeof(string),
		typeof(A_BindLable),
		new PropertyMetadata("Not Binding Data")
	);

	public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register
	(
		"TextAlignment",
		typeof(System.Windows.TextAlignment),
		typeof(A_BindLable),
		new PropertyMetadata(System.Windows.TextAlignment.Center)
	);

	/// <summary>
	/// The popup defaults to 500 by 300. These plain int fields are not dependency properties, so
	/// they cannot be binding targets and changes raise no notification.
	/// </summary>
	private int _OpenWindowWidth = 500;

	private int _OpenWindowHeight = 300;

	private string _TrendPage = "Trend.axmal";

	private string _TrendTitle;

	private bool _OpenWindowStatus;

	private bool _OpenWindowMenubar;

	private bool _OpenWindowScrollbars;

	private bool _OpenWindowResizeable;

	private bool _OpenWindowDirectories;

	/// <summary>
	/// A null position means no position has been given.
	/// </summary>
	private int? _OpenWindowTop;

	private int? _OpenWindowLeft;

	private ShowMode _ShowMode;

	private bool _IsShowUnit;

	private bool _IsOpenTrend;

	/// <summary>
	/// Three levels on each side (Out, Alarm, Warning) pair a double threshold with a Brush. All of
	/// them are plain fields, so the control does no comparison on its own.
	/// </summary>
	private Brush _HigeOutBackground;

	private string _ValueStringFormat;

	private Brush _HigeAlarmBackground;

	private Brush _HigeWarningBackground;

	private Brush _LowOutBackground;

	private Brush _LowAlarmBackground;

	private Brush _LowWarningBackground;

	private double _HigeOutValue;

	private double _HigeAlarmValue;

	private double _HigeWarningValue;

	private double _LowOutValue;

	private double _LowAlarmValue;

	private double _LowWarningValue;

	public A_BindLable()
	{
	}

	static A_BindLable()
	{
		// Makes WPF look up the default style keyed by this type in the theme resources. That
		// template is expected to supply the parts named "WorkTarget" and "lable".
		FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(A_BindLable), new FrameworkPropertyMetadata(typeof(A_BindLable)));
	}

	public override void OnApplyTemplate()
	{
		base.OnApplyTemplate();
		// An explicit cast of a missing part leaves the field null. A part of the wrong type
		// throws InvalidCastException.
		palel = (Border)GetTemplateChild("WorkTarget");
		lable = (TextBlock)GetTemplateChild("lable");
		if (base.Parent is A_TableGrid)
		{
		}
	}

	private void A_BindLable_Loaded(object sender, RoutedEventArgs e)
	{
	}

	private void A_BindLable_DataChange(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Packs position and size into one Thickness: Left and Top come from the margin, while the
	/// Right and Bottom slots carry Width and Height. For example, margin (10,20) with size 80x30
	/// gives Thickness(10,20,80,30).
	/// </summary>
	public override Thickness GetThickness
	{
		get
		{
			return new Thickness(base.Margin.Left, base.Margin.Top, base.Width, base.Height);
		}
	}

	/// <summary>
	/// Each read builds a new 128x128 Image, so callers never share an instance.
	/// </summary>
	public static System.Windows.Controls.Image IcoShow
	{
		get
		{
			System.Windows.Controls.Image image = new System.Windows.Controls.Image();
			image.Height = 128.0;
			image.Width = 128.0;
			// The icon path is relative to the application base directory, not the current working
			// directory.
			string requestUri = AppDomain.CurrentDomain.BaseDirectory + "ICO\\text.ico";
			// If the file is absent, the Image is still returned, with no Source.
			if (File.Exists(requestUri))
			{
				Uri uriSource = new Uri(requestUri);
				BitmapImage source = new BitmapImage(uriSource);
				image.Source = source;
			}

			return image;
		}
	}

	/// <summary>
	/// Content visibility tells designer serializers to write the transform object's own contents,
	/// not a reference to it.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	public override Transform RenderTransform
	{
		get
		{
			return (Transform)base.GetValue(RenderTransformProperty);
		}
		set
		{
			base.SetValue(RenderTransformProperty, value);
		}
	}

	/// <summary>
	/// Unlike RenderTransform, the origin goes straight through UIElement's own property.
	/// </summary>
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
	public override Point RenderTransformOrigin
	{
		get
		{
			return (Point)GetValue(UIElement.RenderTransformOriginProperty);
		}
		set
		{
			SetValue(UIElement.RenderTransformOriginProperty, value);
		}
	}

	public int OpenWindowWidth
	{
		get
		{
			return _OpenWindowWidth;
		}
		set
		{
			_OpenWindowWidth = value;
		}
	}

	public string TrendTitle
	{
		get => _TrendTitle;
		set => _TrendTitle = value;
	}

	public int OpenWindowHeight
	{
		get
		{
			return _OpenWindowHeight;
		}
		set
		{
			_OpenWindowHeight = value;
		}
	}

	/// <summary>
	/// Cache for the grid context menu, filled on the first read of contextMenuList while
	/// IsGridItem is true.
	/// </summary>
	private object[] contextMenu;

	/// <summary>
	/// The menu holds six top-level entries: insert row, insert column, delete row, delete column,
	/// and two sizing submenus at indices 4 and 5. Index 4 sets row height and index 5 sets column
	/// width, each with Auto and Star options. Every later read returns the same MenuItem
	/// instances, so the click handlers are attached only once.
	/// </summary>
	public override object[] contextMenuList
	{
		get
		{
			// Labels that are not grid items get the base class menu, and in that case no cache is
			// built.
			if (base.IsGridItem)
			{
				if (contextMenu == null)
				{
					contextMenu = new object[6];
					MenuItem menuItem = new MenuItem();
					menuItem.Header = "插入新行";
					menuItem.Click += insertrow_menu_Click;
					contextMenu[0] = menuItem;
					MenuItem menuItem2 = new MenuItem();
					menuItem2.Header = "插入新列";
					menuItem2.Click += insertcol_menu_Click;
					contextMenu[1] = menuItem2;
					MenuItem menuItem3 = new MenuItem();
					menuItem3.Header = "删除当前行";
					menuItem3.Click += delrow_menu_Click;
					contextMenu[2] = menuItem3;
					MenuItem menuItem4 = new MenuItem();
					menuItem4.Header = "删除当前列";
					menuItem4.Click += delcol_menu_Click;
					contextMenu[3] = menuItem4;
					MenuItem menuItem5 = new MenuItem();
					menuItem5.Header = "行填充形式";
					contextMenu[4] = menuItem5;
					MenuItem menuItem6 = new MenuItem();
					menuItem6.Header = "列填充形式";
					contextMenu[5] = menuItem6;
					MenuItem menuItem7 = new MenuItem();
					menuItem7.Header = "按内容自动填充列的宽度";
					menuItem7.Click += col_Auto_menu_Click;
					menuItem6.Items.Add(menuItem7);
					MenuItem menuItem8 = new MenuItem();
					menuItem8.Header = "按总比例自动填充列的宽度";
					menuItem8.Click += col_Star_menu_Click;
					menuItem6.Items.Add(menuItem8);
					MenuItem menuItem9 = new MenuItem();
					menuItem9.Header = "按内容自动填充行的高度";
					menuItem9.Click += row_Auto_menu_Click;
					menuItem5.Items.Add(menuItem9);
					MenuItem menuItem10 = new MenuItem();
					menuItem10.Header = "按总比例自动填充行的高度";
					menuItem10.Click += row_Star_menu_Click;
					menuItem5.Items.Add(menuItem10);
					return contextMenu;
				}
				return contextMenu;
			}
			return base.contextMenuList;
		}
	}

	private void col_Star_menu_Click(object sender, RoutedEventArgs e)
	{
		// Grid.Column defaults to 0, so a label with no explicit column acts on the first column.
		int index = Convert.ToInt32(base.GetValue(System.Windows.Controls.Grid.ColumnProperty));
		if (base.Parent is A_TableGrid)
		{
			A_TableGrid a_TableGrid = (A_TableGrid)base.Parent;
			// A Star value of 1.0 gives this column one equal share of the remaining width. For
			// example, three Star columns of 1.0 each take a third.
			a_TableGrid.ColumnDefinitions[index].Width = new GridLength(1.0, GridUnitType.Star);
		}
	}

	private void row_Auto_menu_Click(object sender, RoutedEventArgs e)
	{
		int index = Convert.ToInt32(base.GetValue(System.Windows.Controls.Grid.RowProperty));
		if (base.Parent is A_TableGrid)
		{
			A_TableGrid a_TableGrid = (A_TableGrid)base.Parent;
			// The Auto unit makes the row fit its tallest content.
			a_TableGrid.RowDefinitions[index].Height = new GridLength(30.0, GridUnitType.Auto);
		}
	}

	private void row_Star_menu_Click(object sender, RoutedEventArgs e)
	{
		int index = Convert.ToInt32(base.GetValue(System.Windows.Controls.Grid.RowProperty));
		if (base.Parent is A_TableGrid)
		{
			A_TableGrid a_TableGrid = (A_TableGrid)base.Parent;
			a_TableGrid.RowDefinitions[index].Height = new GridLength(1.0, GridUnitType.Star);
		}
	}

	private void col_Auto_menu_Click(object sender, RoutedEventArgs e)
	{
		int index = Convert.ToInt32(base.GetValue(System.Windows.Controls.Grid.ColumnProperty));
		if (base.Parent is A_TableGrid)
		{
			A_TableGrid a_TableGrid = (A_TableGrid)base.Parent;
			a_TableGrid.ColumnDefinitions[index].Width = new GridLength(30.0, GridUnitType.Auto);
		}
	}

	/// <summary>
	/// Removal is done by the parent table from the label's current column index. The label only
	/// forwards that index.
	/// </summary>
	private void delcol_menu_Click(object sender, RoutedEventArgs e)
	{
		int col = Convert.ToInt32(base.GetValue(System.Windows.Controls.Grid.ColumnProperty));
		if (base.Parent is A_TableGrid)
		{
			A_TableGrid a_TableGrid = (A_TableGrid)base.Parent;
			a_TableGrid.RemoveColumn(col);
		}
	}

	private void delrow_menu_Click(object sender, RoutedEventArgs e)
	{
		int row = Convert.ToInt32(base.GetValue(System.Windows.Controls.Grid.RowProperty));
		if (base.Parent is A_TableGrid)
		{
			A_TableGrid a_TableGrid = (A_TableGrid)base.Parent;
			a_TableGrid.RemoveRow(row);
		}
	}

	/// <summary>
	/// The label's own column index is passed on. Where the new column lands relative to it is
	/// decided by A_TableGrid.InsertNewColumn.
	/// </summary>
	private void insertcol_menu_Click(object sender, RoutedEventArgs e)
	{
		int newcol = Convert.ToInt32(base.GetValue(System.Windows.Controls.Grid.ColumnProperty));
		if (base.Parent is A_TableGrid)
		{
			A_TableGrid a_TableGrid = (A_TableGrid)base.Parent;
			a_TableGrid.InsertNewColumn(newcol);
		}
	}

	private void insertrow_menu_Click(object sender, RoutedEventArgs e)
	{
		int newrow = Convert.ToInt32(base.GetValue(System.Windows.Controls.Grid.RowProperty));
		if (base.Parent is A_TableGrid)
		{
			A_TableGrid a_TableGrid = (A_TableGrid)base.Parent;
			a_TableGrid.InsertNewRow(newrow);
		}
	}

	public bool OpenWindowStatus
	{
		get => _OpenWindowStatus;
		set => _OpenWindowStatus = value;
	}

	public bool OpenWindowMenubar
	{
		get => _OpenWindowMenubar;
		set => _OpenWindowMenubar = value;
	}

	public bool OpenWindowScrollbars
	{
		get => _OpenWindowScrollbars;
		set => _OpenWindowScrollbars = value;
	}

	public bool OpenWindowResizeable
	{
		get => _OpenWindowResizeable;
		set => _OpenWindowResizeable = value;
	}

	public bool OpenWindowDirectories
	{
		get => _OpenWindowDirectories;
		set => _OpenWindowDirectories = value;
	}

	/// <summary>
	/// Nullable, so an unset position can be told apart from 0.
	/// </summary>
	public int? OpenWindowTop
	{
		get => _OpenWindowTop;
		set => _OpenWindowTop = value;
	}

	public int? OpenWindowLeft
	{
		get => _OpenWindowLeft;
		set => _OpenWindowLeft = value;
	}

	public ShowMode ShowMode
	{
		get => _ShowMode;
		set => _ShowMode = value;
	}

	public bool IsShowUnit
	{
		get => _IsShowUnit;
		set => _IsShowUnit = value;
	}

	public bool IsOpenTrend
	{
		get => _IsOpenTrend;
		set => _IsOpenTrend = value;
	}

	/// <summary>
	/// Defaults to "Trend.axmal". It is stored as given, with no check that the path exists.
	/// </summary>
	public string TrendPage
	{
		get
		{
			return _TrendPage;
		}
		set
		{
			_TrendPage = value;
		}
	}

	public HorizontalAlignment ContentHorizontalAlignment
	{
		get
		{
			return (HorizontalAlignment)GetValue(ContentHorizontalAlignmentProperty);
		}
		set
		{
			SetValue(ContentHorizontalAlignmentProperty, value);
		}
	}

	public VerticalAlignment ContentVerticalAlignment
	{
		get
		{
			return (VerticalAlignment)GetValue(ContentVerticalAlignmentProperty);
		}
		set
		{
			SetValue(ContentVerticalAlignmentProperty, value);
		}
	}

	public string Text
	{
		get
		{
			return (string)GetValue(TextProperty);
		}
		set
		{
			SetValue(TextProperty, value);
		}
	}

	public System.Windows.TextAlignment TextAlignment
	{
		get
		{
			return (System.Windows.TextAlignment)GetValue(TextAlignmentProperty);
		}
		set
		{
			SetValue(TextAlignmentProperty, value);
		}
	}

	/// <summary>
	/// The brush is only stored here. Nothing in this class applies it to the Border.
	/// </summary>
	public Brush HigeOutBackground
	{
		get => _HigeOutBackground;
		set => _HigeOutBackground = value;
	}

	public string ValueStringFormat
	{
		get => _ValueStringFormat;
		set => _ValueStringFormat = value;
	}

	public Brush HigeAlarmBackground
	{
		get => _HigeAlarmBackground;
		set => _HigeAlarmBackground = value;
	}

	public Brush HigeWarningBackground
	{
		get => _HigeWarningBackground;
		set => _HigeWarningBackground = value;
	}

	public Brush LowOutBackground
	{
		get => _LowOutBackground;
		set => _LowOutBackground = value;
	}

	public Brush LowAlarmBackground
	{
		get => _LowAlarmBackground;
		set => _LowAlarmBackground = value;
	}

	public Brush LowWarningBackground
	{
		get => _LowWarningBackground;
		set => _LowWarningBackground = value;
	}

	/// <summary>
	/// The threshold is only stored here. Nothing in this class compares Text or any value against
	/// it.
	/// </summary>
	public double HigeOutValue
	{
		get => _HigeOutValue;
		set => _HigeOutValue = value;
	}

	public double HigeAlarmValue
	{
		get => _HigeAlarmValue;
		set => _HigeAlarmValue = value;
	}

	public double HigeWarningValue
	{
		get => _HigeWarningValue;
		set => _HigeWarningValue = value;
	}

	public double LowOutValue
	{
		get => _LowOutValue;
		set => _LowOutValue = value;
	}

	public double LowAlarmValue
	{
		get => _LowAlarmValue;
		set => _LowAlarmValue = value;
	}

	public double LowWarningValue
	{
		get => _LowWarningValue;
		set => _LowWarningValue = value;
	}
}
