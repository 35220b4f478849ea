/*
 * Shows the point records (McbData) of one service directory in a list and keeps the rows on
 * screen current. Each loading path fills the shared dictionary datas, keyed by point name: a
 * preset search given through ServiceDirName, FindKey and FindType; a directory chosen in the
 * combo box; the keyword and regex search buttons; or a bulk stream reply. Each path then rebinds
 * the list to datas.Values. A one-second dispatcher timer asks the selected directory's client for
 * only the points whose rows are visible, and the reply handler copies fresh values into the
 * existing objects and recolours those rows. Handlers are attached to each client once, tracked in
 * eventclient, and detached when the window closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using System.Windows.Threading;
using Valvario.DataContract.FileData;
using System.IO;
using Valvario.Common;
using System.Collections;
using Valvario.Client;
using Valvario.DataContract;
using Valvario.Compress;
using Valvario.Client.McbService;
namespace Valvario.ClientTools
{
    using Window = System.Windows.Window;
	/// <summary>
	/// Interaction logic for McbViewForm.xaml
	/// </summary>
	public partial class McbViewForm : Window
	{
		#region 实时状态
		/// <summary>
		/// Clients this window has attached its completion handlers to. The list is checked before
		/// subscribing, so a handler is added once per client, and Window_Closed walks it to detach
		/// them.
		/// </summary>
		List < RealTimeContractClient > eventclient = new List < RealTimeContractClient > ( );
        /// <summary>
        /// Polling timer for the visible rows. It runs at ApplicationIdle priority, so ticks wait
        /// until the dispatcher has no higher-priority work; its interval and handler are set at
        /// the end of Window_Loaded.
        /// </summary>
        DispatcherTimer update = new DispatcherTimer(DispatcherPriority.ApplicationIdle);
		#endregion
		#region 实时数据
		/// <summary>
		/// Worker started when the directory selection changes; a new selection made while it is
		/// busy only requests cancellation and starts no run.
		/// </summary>
		BackgroundWorker gainPointWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
		#endregion
		#region 创建、销毁事件
		/// <summary>
		/// 实时参数列表
		/// </summary>
		public McbViewForm ( )
		{
			InitializeComponent ( );
		}

		/// <summary>
		/// When ServiceDirName and FindKey are both non-empty before the window loads, the window
		/// opens on that single directory and runs the search chosen by FindType; otherwise it
		/// lists every directory.
		/// </summary>
		public string ServiceDirName { get; set; }
		public string FindKey { get; set; }
		public FindType FindType { get; set; }

		private void Window_Loaded ( object sender, RoutedEventArgs e )
		{
		    try
		    {
		        // Preset mode: the combo offers only the given directory. Only the refresh handler
		        // is subscribed here; the bulk-load handler is attached only in the
		        // all-directories branch.
		        if ( ! string.IsNullOrEmpty ( ServiceDirName ) && ! string.IsNullOrEmpty ( FindKey ) )
		        {
		            ServiceDirsCombox.ItemsSource = new string[] { ServiceDirName };
		            ServiceDirRule dirrule = BaseConfig.GetServieDirRule ( ServiceDirName );
		            // The client is fetched again for the check, the subscription and the list, so
		            // the Contains guard against double subscription depends on GetMcbClient
		            // returning one instance per rule.
		            if ( ! eventclient.Contains ( Login.netClient.GetMcbClient ( dirrule ) ) )
		            {
		                Login.netClient.GetMcbClient ( dirrule ).GetPointsStreamCompleted += McbViewForm_GetPointsCompleted;
		                eventclient.Add ( Login.netClient.GetMcbClient ( dirrule ) );
		            }
		            ServiceDirsCombox.Text = ServiceDirName;
		            switch ( FindType )
		            {
                        case FindType.ComprisePointDescribe:
		                    datas = ArrayToDictionary ( Login.netClient.FindPointDescribe ( dirrule.ServiceName, dirrule.DirName, FindKey ) );
		                    break;
						case FindType.ComprisePointName:
                            datas = ArrayToDictionary(Login.netClient.FindPointName(dirrule.ServiceName, dirrule.DirName, FindKey));
		                    break;
						case FindType.RegexPointDescribe:
                            datas = ArrayToDictionary(Login.netClient.FindPointDescribeRegex(dirrule.ServiceName, dirrule.DirName, FindKey));
		                    break;
						case FindType.RegexPointName:
                            datas = ArrayToDictionary(Login.netClient.FindPointNameRegex(dirrule.ServiceName, dirrule.DirName, FindKey));
		                    break;
						case FindType.SuitedOperationCode:
                            datas = ArrayToDictionary(Login.netClient.FindOperationCode(dirrule.ServiceName, dirrule.DirName, FindKey));
		                    break;
						case FindType.SuitedOperationType:
                            datas = ArrayToDictionary(Login.netClient.FindOperationType(dirrule.ServiceName, dirrule.DirName, FindKey));
		                    break;
                        case FindType.SuitedOperationCodeAndType:
		                    // FindKey must hold exactly one comma, as in "A,B", which gives the
		                    // keys "A" and "B". Input such as "A" or "A,B,C" fails the length
		                    // check, so datas keeps its previous value and nothing is bound.
		                    string[] keys = FindKey.Split (new char[] {','});
		                    if (keys.Length == 2)
		                    {
                                datas = ArrayToDictionary(Login.netClient.GetMcbClient(dirrule).SelectOperationCodeAndType(keys[0], keys[1]));
		                    }
		                    break;
		            }
		            // datas is still null when no case assigned it, so the list and the count are
		            // left untouched.
		            if ( datas != null )
		            {
		                McbListView.ItemsSource = datas.Values;
		                labelRowCount.Content = datas.Count;
		            }
		        }
		        else
		        {
                    // All-directories mode: both handlers are attached to each directory's client,
                    // and setting SelectedIndex to 0 raises the combo's SelectionChanged for the
                    // first directory.
                    string[] servicenames = Login.netClient.GetDDMAllServiceDir();
                    if (servicenames == null || servicenames.Length == 0)
                    {
                        // With no directories the method returns here, before the grid columns and
                        // the timer are set up, so the list has no columns and no polling runs.
                        return;
                    }
                    foreach (string service in servicenames)
                    {
                        ServiceDirRule dirrule = BaseConfig.GetServieDirRule(service);
                        if (!eventclient.Contains(Login.netClient.GetMcbClient(dirrule)))
                        {
                            Login.netClient.GetMcbClient(dirrule).GetAllPointStreamCompleted += new EventHandler<GetAllPointStreamCompletedEventArgs>(McbViewForm_GetAllPointInfoStreamCompleted);
                            Login.netClient.GetMcbClient(dirrule).GetPointsStreamCompleted += McbViewForm_GetPointsCompleted;
                            eventclient.Add(Login.netClient.GetMcbClient(dirrule));
                        }
                    }
                    ServiceDirsCombox.ItemsSource = servicenames;
                    ServiceDirsCombox.SelectedIndex = 0;
                }
		    }
		    catch ( Exception ex )
		    {
		        // A failed load is reported but does not stop the column setup and timer start
		        // below.
		        MessageBox.Show ( ex.Message, "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation );
		    }
			// Columns are built in code, each bound to a McbData property. The row-scanning
			// helpers below probe at x = 15, which falls inside the first, 150-pixel name column.
			GridView gridView = new GridView ( );
			gridView.AllowsColumnReorder = true;
			GridViewColumn gridColumn1 =
					new GridViewColumn { Header = "名称", Width = 150, DisplayMemberBinding = new Binding ( "BindingName" ) };
			GridViewColumn gridColumn2 =
					new GridViewColumn { Width = 100, DisplayMemberBinding = new Binding ( "PointDescribe" ), Header = "描述" };
			GridViewColumn gridColumn3 =
					new GridViewColumn { Width = 50, DisplayMemberBinding = new Binding ( "PointUnit" ), Header = "单位" };
			GridViewColumn gridColumn4 =
					new GridViewColumn { Width = 140, DisplayMemberBinding = new Binding ( "Time" ), Header = "时间" };
			// Time values are shown with seconds, in 24-hour form.
			gridColumn4.DisplayMemberBinding.StringFormat = "yyyy-MM-dd HH:mm:ss";
			GridViewColumn gridColumn5 =
					new GridViewColumn { Width = 100, DisplayMemberBinding = new Binding ( "PointValue" ), Header = "值" };
			gridColumn5.HeaderStringFormat = "f2";
			GridViewColumn gridColumn6 =
					new GridViewColumn { Width = 50, DisplayMemberBinding = new Binding ( "State" ), Header = "状态" };
			gridView.Columns.Add ( gridColumn1 );
			gridView.Columns.Add ( gridColumn2 );
			gridView.Columns.Add ( gridColumn3 );
			gridView.Columns.Add ( gridColumn4 );
			gridView.Columns.Add ( gridColumn5 );
			gridView.Columns.Add ( gridColumn6 );
			McbListView.View = gridView;
			McbListView.IsTextSearchEnabled = true;
			McbListView.SelectionMode = SelectionMode.Single;
			// The timer is enabled in both modes, even when the load above failed.
			update.Interval = new TimeSpan ( 0, 0, 1 );
			update.Tick += update_Tick;
			update.IsEnabled = true;
		}

        /// <summary>
        /// Applies a partial refresh for the visible points. Rows whose time differs from the fresh
        /// data take the new values and are rebound, every visible row is recoloured by state, and then the new values are
        /// copied into the existing McbData objects. Errors are swallowed so one bad reply does not
        /// stop the one-second polling.
        /// </summary>
        private void McbViewForm_GetPointsCompleted(object sender, GetPointsStreamCompletedEventArgs e)
        {
            // Failed replies are ignored; the timer keeps running, so the next tick sends a new
            // request.
            if (e.Error == null)
            {
                try
                {
                    // The reply is copied into memory and parsed into a dictionary that is looked
                    // up by point name below.
                    Stream stream = BaseConfig.ReadNetStreamToMemory(e.Result, false);
                    IDictionary<string, McbData> newdatas = McbData.ReadAllKeyValue(stream);
                    foreach (GridViewRowPresenter row in GetRectViewGridRow())
                    {
                        McbData data = (McbData)row.Content;
                        // A row is rebound only when its point's time changed. A row whose point
                        // is missing from the reply keeps its content but is still recoloured.
                        if (newdatas.ContainsKey(data.PointName) && data.PointTime != newdatas[data.PointName].PointTime)
                        {
                            McbData fresh = newdatas[data.PointName];
                            datas[data.PointName].PointState = fresh.PointState;
                            datas[data.PointName].PointTime = fresh.PointTime;
                            datas[data.PointName].PointValue = fresh.PointValue;
                            datas[data.PointName].PointUnit = fresh.PointUnit;
                            datas[data.PointName].PointDescribe = fresh.PointDescribe;
                            // Setting Content to null first makes the presenter drop the object,
                            // so assigning the same instance again re-evaluates the cell bindings.
                            row.Content = null;
                            row.Content = datas[data.PointName];
                        }
                        // The colour is looked up by the state's string form in
                        // StateColorSettings. A state with no setting throws, and the swallowed
                        // exception ends the pass, leaving later rows and the copy loop undone.
                        string colorkey = data.State.ToString();
                        Color color = (Color)StateColorSettings.Default[colorkey];
                        row.Parent.SetValue(Panel.BackgroundProperty, new SolidColorBrush(color));
                        // The border brush gets the same colour so the row's frame matches its
                        // background, whether the presenter sits directly in a Border or in a Grid
                        // inside one.
                        if (row.Parent is Border)
                        {
                            ((Border)row.Parent).SetValue(Border.BorderBrushProperty, new SolidColorBrush(color));
                        }
                        else if (row.Parent is Grid && ((Grid)row.Parent).Parent is Border)
                        {
                            ((Border)(((Grid)row.Parent).Parent)).SetValue(Border.BorderBrushProperty, new SolidColorBrush(color));
                        }
                    }
                    // This second pass copies every returned point into datas, including points
                    // whose rows were not rebound, so datas holds the whole reply.
                    foreach (McbData data in newdatas.Values)
                    {
                        if (datas.ContainsKey(data.PointName))
                        {
                            datas[data.PointName].PointState = data.PointState;
                            datas[data.PointName].PointTime = data.PointTime;
                            datas[data.PointName].PointValue = data.PointValue;
                            datas[data.PointName].PointUnit = data.PointUnit;
                            datas[data.PointName].PointDescribe = data.PointDescribe;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

		#endregion
		#region UI 状态更新
		void update_Tick ( object sender, EventArgs e )
		{
            // Stopping first keeps ticks from stacking while this one runs. The finally block
            // restarts the timer on every exit, including the early returns.
            update.Stop();
			try
			{
				// No request is sent while the left mouse button is held down.
				if ( Mouse.LeftButton == MouseButtonState.Pressed )
				{
					return;
				}
				string[] pointnames = GetRectViewPointNames ( );
                if (pointnames.Length == 0)
                {
                    return;
                }
                // With no directory selected, SelectedValue is null; the ToString call throws and
                // the empty catch skips this tick.
                ServiceDirRule dirrule = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
                // Only the names of rows now on screen are requested; the reply arrives through
                // McbViewForm_GetPointsCompleted.
                Login.netClient.GetMcbClient(dirrule).GetPointsStreamAsync(pointnames);
            }
            catch (Exception)
			{
			}
            finally
            {
                update.Start();
            }
		}

		/// <summary>
		/// Find-button state: findtext is the last searched text, findobject holds its matches in
		/// datas order, and FindCurrently is the match now selected.
		/// </summary>
		McbData FindCurrently = null;
		string findtext = string.Empty;
		List < McbData > findobject;
		private void FindButton_Click ( object sender, RoutedEventArgs e )
		{
			if ( McbListView.HasItems == false )
			{
				return;
			}
			if ( FindNameBox.Text != "" )
			{
				// New text rebuilds the match list by a substring test on PointName and selects
				// the first match; repeating the same text steps through the list.
				if ( FindNameBox.Text != findtext )
				{
					findtext = FindNameBox.Text;
					FindCurrently = null;
					findobject =
							datas.Values.Where ( delegate ( McbData info )
							{
								return info.PointName.IndexOf ( findtext ) != -1;
							} ).ToList < McbData > ( );
					if ( findobject.Count ( ) > 0 )
					{
						FindCurrently = findobject.First ( );
					}
				}
				else
				{
					if ( findobject.Count > 0 )
					{
						// Stepping wraps around: with matches A, B, C and C selected, the next
						// click selects A. If FindCurrently is no longer in the list, IndexOf
						// gives -1 and the step lands on the first match.
						if ( FindCurrently == findobject.Last ( ) )
						{
							FindCurrently = findobject.First ( );
						}
						else
						{
							FindCurrently = findobject[findobject.IndexOf ( FindCurrently ) + 1];
						}
					}
				}
				if ( FindCurrently != null )
				{
					McbListView.SelectedValue = FindCurrently;
					McbListView.ScrollIntoView ( McbListView.SelectedItem );
				}
			}
		}

		private void ServiceDirsCombox_SelectionChanged ( object sender, SelectionChangedEventArgs e )
		{
			McbListView.ItemsSource = null;
			// If the worker is idle, datas is emptied in place and a run starts with the chosen
			// directory name. If it is busy, only cancellation is requested.
			if ( !gainPointWorker.IsBusy )
			{
				if ( datas != null )
				{
					datas.Clear ( );
				}
				gainPointWorker.RunWorkerAsync ( ServiceDirsCombox.SelectedValue.ToString ( ) );
			}
			else
			{
				gainPointWorker.CancelAsync ( );
			}
		}

		private void gainPointWorker_ProgressChanged ( object sender, ProgressChangedEventArgs e )
		{
			// The first progress report after the list was unbound rebinds it to datas.Values;
			// datas must be non-null here.
			if ( datas.Count > 0 && McbListView.ItemsSource == null )
			{
				McbListView.ItemsSource = datas.Values;
			}
			// Each report carries a chunk of points as its UserState. The points are added to
			// datas, where a name already present makes Add throw, and then the chunk dictionary
			// itself is emptied.
			IDictionary < string, McbData > piececache = (IDictionary < string, McbData > )e.UserState;
			if ( piececache != null && piececache.Count > 0 )
			{
				foreach ( KeyValuePair < string, McbData > item in piececache )
				{
					datas.Add ( item );
				}
				piececache.Clear ( );
				labelRowCount.Content = datas.Count;
			}
		}

		private void gainPointWorker_RunWorkerCompleted ( object sender, RunWorkerCompletedEventArgs e )
		{
			// Unbinding and rebinding makes the view re-read datas.Values after the worker
			// finishes, and then polling resumes. update is null once the window has closed, so
			// the restart is skipped.
			McbListView.ItemsSource = null;
			McbListView.ItemsSource = datas.Values;
			if ( update != null )
			{
				update.IsEnabled = true;
				update.Start ( );
			}
			ServiceDirsCombox.IsEnabled = true;
		}

		private void gainPointWorker_DoWork ( object sender, DoWorkEventArgs e )
		{
		}
		#endregion
		#region 远程数据加载
		private void McbViewForm_GetAllPointInfoStreamCompleted ( object sender, GetAllPointStreamCompletedEventArgs e )
		{
			// The reply is handled on the list's dispatcher, so the parsing and binding run on the
			// UI thread.
			LoadMcbDataDelegate loaddata = new LoadMcbDataDelegate ( delegate
			{
				try
				{
					Mouse.SetCursor ( Cursors.Wait );
					if ( e.Error == null )
					{
						System.IO.Stream source = BaseConfig.ReadNetStreamToMemory ( e.Result, false );
						// Unlike the refresh reply, this stream is decompressed before parsing,
						// and the parsed dictionary replaces datas.
						source = ZipCompress.ValvarioDeCompressStream ( source );
						datas = McbData.ReadAllKeyValue ( source );
						McbListView.ItemsSource = datas.Values;
						labelRowCount.Content = datas.Count;
					}
					else
					{
						// Rethrowing sends a service error into the same catch, so every failure
						// shows one fixed message.
						throw e.Error;
					}
				}
				catch
				{
					MessageBox.Show ( "加载远程内存控制块数据失败", "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation );
				}
				finally
				{
					Mouse.SetCursor ( Cursors.Arrow );
					// The cursor is reset and mouse capture released on both success and failure.
					Mouse.Capture ( this, CaptureMode.None );
				}
			} );
			McbListView.Dispatcher.BeginInvoke ( DispatcherPriority.Normal, loaddata );
		}
		#endregion
		#region 搜索

		private void KeyleachButton_Click ( object sender, RoutedEventArgs e )
		{
			// Keyword search needs a selected directory. It resets the Find state so the next Find
			// click rebuilds its match list from the new results.
			if ( ServiceDirsCombox.SelectedValue == null )
			{
				return;
			}
			FindCurrently = null;
			findtext = string.Empty;
			if ( findobject != null && findobject.Count ( ) > 0 )
			{
				findobject.Clear ( );
			}
			 ServiceDirRule dirrule = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
			// The search is queued on the dispatcher, and the service calls inside it run
			// synchronously on the UI thread; the button stays disabled until the finally block.
			LoadMcbDataDelegate showdata = new LoadMcbDataDelegate ( delegate
			{
				try
				{
					KeyleachButton.IsEnabled = false;
					// An empty keyword loads all points of the directory. Otherwise the checked
					// radio button picks the search, and the last branch searches by operation
					// type.
					if ( KeyText.Text == string.Empty )
					{
                        datas = ArrayToDictionary(Login.netClient.GetServiceDirPoint(dirrule.ServiceName, dirrule.DirName));
					}
					else
					{
						if ( datas != null && datas.Count > 0 )
						{
							datas.Clear ( );
						}
						Mouse.SetCursor ( Cursors.Wait );
						if ( radioKeyName.IsChecked == true )
						{
                            datas = ArrayToDictionary(Login.netClient.FindPointName(dirrule.ServiceName, dirrule.DirName, KeyText.Text));
						}
						else if ( radioKeyDesc.IsChecked == true )
						{
                            datas = ArrayToDictionary(Login.netClient.FindPointDescribe(dirrule.ServiceName, dirrule.DirName, KeyText.Text));
						}
						else if ( radioKeyState.IsChecked == true )
						{
                            // The state text is parsed as a PointValueState name or number;
                            // unknown text throws and ends in the catch below.
                            datas = ArrayToDictionary(Login.netClient.FindPointState(dirrule.ServiceName, dirrule.DirName, (PointValueState)Enum.Parse(typeof(PointValueState), KeyText.Text)));
						}
						else if ( radioKeyCode.IsChecked == true )
						{
                            datas = ArrayToDictionary(Login.netClient.FindOperationCode(dirrule.ServiceName, dirrule.DirName, KeyText.Text));
						}
						else
						{
                            datas = ArrayToDictionary(Login.netClient.FindOperationType(dirrule.ServiceName, dirrule.DirName, KeyText.Text));
						}
					}
					McbListView.ItemsSource = datas.Values;
					labelRowCount.Content = datas.Count;
				}
				catch
				{
					// Any failure leaves an empty, freshly bound list and reports a format error.
					if ( datas == null )
					{
						datas = new Dictionary < string, McbData > ( );
					}
					datas.Clear ( );
					McbListView.ItemsSource = datas.Values;
					labelRowCount.Content = datas.Count;
					MessageBox.Show ( "数据格式错误", "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation );
				}
				finally
				{
					KeyleachButton.IsEnabled = true;
					Mouse.SetCursor ( Cursors.Arrow );
					Mouse.Capture ( this, CaptureMode.None );
				}
			} );
			McbListView.Dispatcher.BeginInvoke ( DispatcherPriority.Normal, showdata );
		}

		/// <summary>
		/// Follows the same flow as KeyleachButton_Click, but with regular-expression searches on
		/// name or description.
		/// </summary>
		private void RexLeachButton_Click ( object sender, RoutedEventArgs e )
		{
			if ( ServiceDirsCombox.SelectedValue == null )
			{
				return;
			}
			FindCurrently = null;
			findtext = string.Empty;
			if ( findobject != null && findobject.Count ( ) > 0 )
			{
				findobject.Clear ( );
            }
            ServiceDirRule dirrule = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
			LoadMcbDataDelegate showdata = new LoadMcbDataDelegate ( delegate
			{
				try
				{
					Mouse.SetCursor ( Cursors.Wait );
					RexLeachButton.IsEnabled = false;
					// An empty pattern loads all points; otherwise radioRexName selects name
					// matching, and any other choice matches descriptions.
					if ( RexText.Text == string.Empty )
					{
                        datas = ArrayToDictionary(Login.netClient.GetServiceDirPoint(dirrule.ServiceName, dirrule.DirName));
					}
					else
					{
						if ( datas != null && datas.Count > 0 )
						{
							datas.Clear ( );
						}
						if ( radioRexName.IsChecked.Value )
						{
                            datas = ArrayToDictionary(Login.netClient.FindPointNameRegex(dirrule.ServiceName, dirrule.DirName, RexText.Text));
						}
						else
						{
                            datas = ArrayToDictionary(Login.netClient.FindPointDescribeRegex(dirrule.ServiceName, dirrule.DirName, RexText.Text));
						}
					}
					McbListView.ItemsSource = datas.Values;
					labelRowCount.Content = datas.Count;
				}
				catch
				{
					if ( datas != null )
					{
						datas.Clear ( );
					}
					// Unlike the keyword search, this catch always swaps in a new empty dictionary
					// after clearing the old one.
					datas = new Dictionary < string, McbData > ( );
					McbListView.ItemsSource = datas.Values;
					labelRowCount.Content = datas.Count;
					MessageBox.Show ( "数据格式错误", "加载数据", MessageBoxButton.OK, MessageBoxImage.Exclamation );
				}
				finally
				{
					RexLeachButton.IsEnabled = true;
					Mouse.SetCursor ( Cursors.Arrow );
					Mouse.Capture ( this, CaptureMode.None );
				}
			} );
			McbListView.Dispatcher.BeginInvoke ( DispatcherPriority.Normal, showdata );
		}

		/// <summary>
		/// Points shown in the list, keyed by point name. The list binds datas.Values, so every
		/// path that replaces the dictionary also rebinds the list.
		/// </summary>
		IDictionary < string, McbData > datas;

		private void McbListView_SelectionChanged ( object sender, SelectionChangedEventArgs e )
		{
			McbListView.InputHitTest ( new Point ( 30, 30 ) );
		}

		IDictionary < string, McbData > ArrayToDictionary ( McbData[] datas )
		{
			// Keys are point names. A duplicate name throws ArgumentException and a null array
			// throws ArgumentNullException; each caller handles these in its catch block.
			return datas.ToDictionary ( delegate ( McbData info )
			{
				return info.PointName;
			} );
		}

        /// <summary>
        /// Collects the visible row presenters by hit-testing the list at x = 15 every 10 pixels
        /// down its height; the do-while probes at least once. For an ActualHeight of 95 it tests y
        /// = 10, 20, ..., 90, which is nine probes. A hit counts only when the element's direct
        /// parent is a GridViewRowPresenter, and duplicates are skipped by reference.
        /// </summary>
        GridViewRowPresenter[] GetRectViewGridRow()
        {
            const double step = 10;
            double y = step;
            List<GridViewRowPresenter> cache = new List<GridViewRowPresenter>();
            do
            {
                var obj = McbListView.InputHitTest(new Point(15, y));
                if (obj is FrameworkElement && ((FrameworkElement)obj).Parent is GridViewRowPresenter && !(cache.Contains((GridViewRowPresenter)((FrameworkElement)obj).Parent)))
                {
                    cache.Add((GridViewRowPresenter)((FrameworkElement)obj).Parent);
                }
                y += step;
            } while (y <= McbListView.ActualHeight);
            return cache.ToArray();
        }

	    /// <summary>
	    /// Uses the same scan as GetRectViewGridRow but returns the distinct point names of McbData
	    /// rows; it supplies the name list for each refresh request.
	    /// </summary>
	    string[] GetRectViewPointNames ( )
		{
			const double step = 10;
			double y = step;
			List < string > cache = new List < string > ( );
			do
			{
				object obj = McbListView.InputHitTest ( new Point ( 15, y ) );
				if ( obj is FrameworkElement && ((FrameworkElement)obj).Parent is GridViewRowPresenter && ((GridViewRowPresenter)((FrameworkElement)obj).Parent).Content is McbData )
				{
					McbData data = (McbData)((GridViewRowPresenter)((FrameworkElement)obj).Parent).Content;
					if ( !(cache.Contains ( data.PointName )) )
					{
						cache.Add ( data.PointName );
					}
				}
				y += step;
			} while ( y <= McbListView.ActualHeight );
			return cache.ToArray ( );
		}

		private void Window_Closed ( object sender, EventArgs e )
		{
			// Nulling update after stopping it also makes gainPointWorker_RunWorkerCompleted skip
			// its restart.
			update.Stop();
            update.IsEnabled = false;
		    update = null;
			if ( datas != null )
			{
				datas.Clear ( );
			}
			// Both handlers are removed from every tracked client so no later reply calls into the
			// closed window. Removing a handler that was never added, such as the bulk-load one in
			// preset mode, does nothing.
			foreach ( var item in eventclient )
			{
				item.GetAllPointStreamCompleted -= new EventHandler < GetAllPointStreamCompletedEventArgs > ( McbViewForm_GetAllPointInfoStreamCompleted );
				item.GetPointsStreamCompleted -= McbViewForm_GetPointsCompleted;
			}
			eventclient.Clear ( );
		}

		private void MenuItem_Click ( object sender, RoutedEventArgs e )
		{
			// Focus moves to the regex box, then the menu item's Tag text is appended to the
			// pattern; Tag must be set or ToString throws.
			Keyboard.Focus ( RexText );
			RexText.AppendText ( ((MenuItem)sender).Tag.ToString ( ) );
		}

		private void SetStateCorlo_Click ( object sender, RoutedEventArgs e )
		{
			// Opens the state-colour settings as a modal tool window.
			mcb.SettingStateColor settingfrom = new Valvario.ClientTools.mcb.SettingStateColor ( );
            settingfrom.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            settingfrom.WindowStyle = WindowStyle.ToolWindow;
            settingfrom.ShowDialog();
		}

		private void RexText_KeyDown ( object sender, KeyEventArgs e )
		{
			// Enter runs the regex search. The click handler does not read its event arguments, so
			// null is passed.
			if ( e.Key == Key.Return )
			{
				RexLeachButton_Click ( RexLeachButton, null );
			}
		}

		private void KeyText_KeyDown ( object sender, KeyEventArgs e )
		{
			if ( e.Key == Key.Return )
			{
				KeyleachButton_Click ( KeyleachButton, null );
			}
		}

		private void OutXlsFile_Click ( object sender, RoutedEventArgs e )
		{
			// Export needs loaded points. It writes datas.Values through McbData.WriteText as
			// UTF-16 (Encoding.Unicode) and overwrites any existing file, whichever extension is
			// picked.
			if ( datas == null || datas.Count == 0 )
			{
				MessageBox.Show ( "生成数据失败，原因：无数据", "快照", MessageBoxButton.OK, MessageBoxImage.Exclamation );
				return;
			}
			System.Windows.Forms.SaveFileDialog savedialog = new System.Windows.Forms.SaveFileDialog ( );
			savedialog.Filter = "Microsoft Excel 工作表|*.xls|文本文件|*.txt";
			if ( savedialog.ShowDialog ( ) == System.Windows.Forms.DialogResult.OK )
			{
				// File access errors get their own message, any other failure is reported as a
				// generation error, and the finally block closes the writer in either case.
				StreamWriter writer = null;
				try
				{
					writer = new StreamWriter ( savedialog.FileName, false, Encoding.Unicode );
					McbData.WriteText ( writer, datas.Values.ToArray ( ) );
					MessageBox.Show ( "生成快照文件成功", "快照", MessageBoxButton.OK, MessageBoxImage.Asterisk );
				}
				catch ( IOException ex )
				{
					MessageBox.Show ( "访问文件失败，原因：" + ex.Message, "快照", MessageBoxButton.OK, MessageBoxImage.Exclamation );
				}
				catch ( Exception ex )
				{
					MessageBox.Show ( "生成数据失败，原因：" + ex.Message, "快照", MessageBoxButton.OK, MessageBoxImage.Exclamation );
				}
				finally
				{
					if ( writer != null )
					{
						writer.Close ( );
						writer.Dispose ( );
					}
				}
			}
		}

		private void McbListView_MouseDoubleClick ( object sender, MouseButtonEventArgs e )
		{
			if ( McbListView.SelectedItems.Count == 1 )
			{
                // The full point name joins the directory and the short name with a dot, so
                // directory D1 with short name P7 gives D1.P7. The point's details are fetched
                // synchronously before the edit dialog opens.
                ServiceDirRule dirrule = BaseConfig.GetServieDirRule(ServiceDirsCombox.SelectedValue.ToString());
                string pointname = string.Format("{0}.{1}", ServiceDirsCombox.SelectedValue, ((McbData)McbListView.SelectedValue).ShortPointName);
                PcmData data = Login.netClient.GetMcbClient(dirrule).GetPointInfo(pointname);
                Valvario.ClientTools.pcm.PointEdit pointedit = new Valvario.ClientTools.pcm.PointEdit(ServiceDirsCombox.SelectedValue.ToString(), data, true);
                pointedit.ShowDialog();
			}
		}

		private void View1HourData_Click ( object sender, RoutedEventArgs e )
		{
			// Opens the history dialog for the single selected point with span argument 1 and the
			// point's current time; the 6- and 24-hour handlers differ only in that argument.
			if ( McbListView.SelectedItems.Count == 1 )
			{
				McbData data = ((McbData)McbListView.SelectedValue);
				mcb.HisView view = new Valvario.ClientTools.mcb.HisView ( data.PointName, 1, data.Time );
				view.ShowDialog ( );
			}
		}

		private void View6HourData_Click ( object sender, RoutedEventArgs e )
		{
			if ( McbListView.SelectedItems.Count == 1 )
			{
				McbData data = ((McbData)McbListView.SelectedValue);
				mcb.HisView view = new Valvario.ClientTools.mcb.HisView ( data.PointName, 6, data.Time );
				view.ShowDialog ( );
			}
		}

		private void View24HourData_Click ( object sender, RoutedEventArgs e )
		{
			if ( McbListView.SelectedItems.Count == 1 )
			{
				McbData data = ((McbData)McbListView.SelectedValue);
				mcb.HisView view = new Valvario.ClientTools.mcb.HisView ( data.PointName, 24, data.Time );
				view.ShowDialog ( );
			}
		}
		#endregion

        public delegate void UpdateViewDataDelegate();
        
        /// <summary>
        /// Parameterless callback used to queue the load and search work on the list's dispatcher.
        /// </summary>
        public delegate void LoadMcbDataDelegate();
    }
}
