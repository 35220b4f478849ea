/*
 * Window that stores the IValvarioControl given at construction; each of its two click handlers
 * simply closes the window.
 */
using System.Windows;
using System.Windows.Controls;
using Valvario.Window.Controls.WCFDataProxy;

namespace Valvario.Window.Controls
{
    public partial class DataPointBind : System.Windows.Window
    {
        private IValvarioControl valvarioControl


            = null;

        public DataPointBind(IValvarioControl valvarioControl)
        {

            
            InitializeComponent();
            this.valvarioControl = valvarioControl;
        }

        /// <summary>
        /// Both buttons end the window the same way, without setting a dialog result.
        /// </summary>
        private void SelectOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

    }
}
