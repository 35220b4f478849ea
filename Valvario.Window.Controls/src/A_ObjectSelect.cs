/*
 * Shows details of a selection of UI elements inside a templated control: for a single element,
 * its name, its type name and a rendered snapshot; for any other count, a count message and a
 * placeholder rectangle. OnApplyTemplate looks up the template parts and then calls analyse, and
 * assigning SelectUI calls analyse again once those parts exist. Editing the name box and leaving
 * it raises PropertyChanged with the new name for a single selection, so a listener can rename the
 * element. If that listener throws, the box goes back to the element's current name.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using System.IO;

namespace Valvario.Window.Controls
{
    public class A_ObjectSelect : ContentControl
    {
        BackgroundWorker ShowUiView = new BackgroundWorker();
        Image ShowImage = new Image();
        public event DependencyPropertyChangedEventHandler PropertyChanged;
        public A_ObjectSelect()
        {
            ShowUiView.WorkerSupportsCancellation = true;
            ShowUiView.DoWork += new DoWorkEventHandler(ShowUiView_DoWork);
            ShowUiView.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ShowUiView_RunWorkerCompleted);

        }
        void ShowUiView_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }
        void ShowUiView_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private UIElement[] selectUI = null;
        static A_ObjectSelect()
        {
            // Registers the type as its own default style key, so WPF takes the control's template
            // from the theme style keyed to A_ObjectSelect.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(A_ObjectSelect), new FrameworkPropertyMetadata(typeof(A_ObjectSelect)));
        }
        private Viewbox conleView;
        private TextBox controlName;
        private Label controlType;
        private Rectangle viewRectangle;
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Each part is found by the name it has in the template, and the fields stay null
            // until this runs.
            conleView = (Viewbox)this.GetTemplateChild("conleView");


            controlName = (TextBox)this.GetTemplateChild("controlName");
            viewRectangle = (Rectangle)this.GetTemplateChild("viewRectangle");
            controlName.LostFocus += textValue_LostFocus;
            controlType = (Label)this.GetTemplateChild("controlType");
            analyse();
        }
        private void textValue_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox TB = (TextBox)sender;
            // The edit is reported only when the box holds an undoable change and a selection has
            // been assigned.
            if (TB.CanUndo && selectUI != null)
            {
                try
                {
                    // Blank or whitespace-only names are not reported, and neither are
                    // multi-selections, whose box shows a read-only count.
                    if (selectUI.Count() == 1 && controlName.Text.Trim() != string.Empty)
                    {
                        if (PropertyChanged != null)
                        {
                            // The untrimmed box text is passed as the new value, so a handler sees
                            // any surrounding spaces.
                            PropertyChanged(this, new DependencyPropertyChangedEventArgs(FrameworkElement.NameProperty, FrameworkElement.NameProperty, controlName.Text));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception from a PropertyChanged handler, such as one rejecting the name,
                    // is shown here, and the element's existing name is put back and selected for
                    // retyping.
                    MessageBox.Show("Name Sets Error :" + ex.Message, "Name", MessageBoxButton.OK, MessageBoxImage.Question);
                    TB.Text = ((FrameworkElement)selectUI[0]).Name;
                    TB.SelectAll();
                }
            }
        }
        /// <summary>
        /// Assigning refreshes the display once the template is applied; a selection set earlier
        /// is shown by OnApplyTemplate.
        /// </summary>
        public UIElement[] SelectUI
        {
            set
            {
                selectUI = value;
                if (controlName != null) analyse();
            }
        }
        private void analyse()
        {
            // Only a single-element selection gets a name, a type and a snapshot preview.
            if (selectUI != null && selectUI.Count() == 1)
            {
                FrameworkElement FE = (FrameworkElement)selectUI[0];
                controlName.Text = FE.Name;
                controlType.Content = FE.GetType().Name;
                controlName.IsReadOnly = false;
                Size size = new Size(FE.Width, FE.Height);
                // If the parent has no layout size yet, the method returns once the name and type
                // are filled in, and the previous preview stays in the Viewbox.
                if (((Panel)FE.Parent).ActualWidth == 0 || ((Panel)FE.Parent).ActualHeight == 0)
                    return;
                ShowImage.Width = ((Panel)FE.Parent).ActualWidth;
                ShowImage.Height = ((Panel)FE.Parent).ActualHeight;
                // Sized from the parent's ActualWidth and ActualHeight at 96 DPI, one pixel per unit, so a
                // 400×300 panel gives a 400×300 bitmap.
                RenderTargetBitmap renderTarget = new RenderTargetBitmap((int)ShowImage.Width, (int)ShowImage.Height, 96, 96, PixelFormats.Pbgra32);
                renderTarget.Render(FE);
               
                // The render is encoded to PNG in memory and decoded into a BitmapImage, so the
                // preview shows a decoded copy of the render.
                MemoryStream stream = new MemoryStream();
                PngBitmapEncoder encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(renderTarget));

                encoder.Save(stream);
                // The stream is rewound so that BitmapImage decodes from the first byte that was
                // written.
                stream.Position = 0;

                BitmapImage viewImage = new BitmapImage();
                viewImage.BeginInit();
                viewImage.StreamSource = stream;
                viewImage.EndInit();
                ShowImage.Stretch = Stretch.Fill;
                ShowImage.Source = viewImage;
                // ShowImage is one reused instance, so the child is cleared before it is set back.
                conleView.Child = null;
                conleView.Child = ShowImage;
            }
            else if (selectUI != null)
            {
                // Zero or several elements land here; for example, three elements put the count 3
                // into both labels, and the name becomes read-only.
                controlName.Text = "已选择" + selectUI.Count() + "个对象";
                controlType.Content = "已选择" + selectUI.Count() + "个类型";
                controlName.IsReadOnly = true;
                conleView.Child = viewRectangle;
            }
        }

        public delegate void NextPrimeDelegate();
    }
}
