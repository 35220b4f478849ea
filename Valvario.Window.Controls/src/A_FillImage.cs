/*
 * Lets the user pick a JPG or PNG file and exposes it as an ImageBrush through Value. The
 * template's button opens a file dialog that writes the chosen path into the template's text box.
 * Every text change, typed or from the dialog, reloads the brush when the path names an existing
 * file, then raises PropertyChanged.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;

namespace Valvario.Window.Controls
{
    public class A_FillImage:ContentControl
    {

        public event DependencyPropertyChangedEventHandler PropertyChanged;

        static A_FillImage()
        {
            // Makes WPF use the default style keyed to this type; its template must provide parts
            // named ImagePath and ButtonSelFile.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(A_FillImage), new FrameworkPropertyMetadata(typeof(A_FillImage)));
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            ImagePath = this.GetTemplateChild("ImagePath") as TextBox;
            ButtonSelFile = this.GetTemplateChild("ButtonSelFile") as Button;
            ImagePath.TextChanged += new TextChangedEventHandler(ImagePath_TextChanged);
            ButtonSelFile.Click += new RoutedEventHandler(ButtonSelFile_Click);
            // Fixes the height each time a template is applied, replacing any Height set earlier.
            this.Height = 28;
        }

        void ButtonSelFile_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog FileDlg = new System.Windows.Forms.OpenFileDialog();
            FileDlg.Filter = "(图片文件)JPG|*.jpg|(图片文件)PNG|*.png";
            if (FileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Assigning the text raises TextChanged, so the image is loaded in
                // ImagePath_TextChanged rather than here.
                ImagePath.Text = FileDlg.FileName;
            }
        }

        void ImagePath_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (File.Exists((sender as TextBox).Text))
            {
                MemoryStream ms = new MemoryStream();
                FileStream sr = null;
                try
                {
                    sr = new FileStream((sender as TextBox).Text, FileMode.Open, FileAccess.Read, FileShare.Read, 1024, false);
                    int len = 0;
                    byte[] buff;
                    // Copies the file in 1024-byte reads until one returns fewer; for example, a
                    // 2500-byte file is read as 1024, 1024 and 452 bytes.
                    do
                    {
                        buff = new byte[1024];
                        len = sr.Read(buff, 0, 1024);
                        ms.Write(buff, 0, len);
                    } while (len == 1024);
                    // Rewinds the copy so the bitmap decodes from its first byte.
                    ms.Position = 0;
                    BitmapImage bm = new BitmapImage();
                    bm.BeginInit();
                    bm.StreamSource = (Stream)ms;
                    bm.EndInit();
                    ImageBrush bmpBrush = new ImageBrush(bm);
                    Value = bmpBrush;
                    
                }
                catch
                {
                }
                finally
                {
                    // The file stream is closed whether decoding succeeded or failed; an error
                    // leaves Value as it was.
                    if (sr != null)
                    {
                        sr.Close();
                        sr.Dispose();
                    }
                }

            }

            // Raised on every text change, with empty event args, even when the path does not
            // exist or loading failed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new DependencyPropertyChangedEventArgs());
            }
        }

        private TextBox ImagePath;
        private Button ButtonSelFile;
        private ImageBrush _Value;

        public ImageBrush Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
    }
}
