/*
 * A Grid subclass that keeps its Background brush paired with a string form held in
 * _BackgroundImageBody. Setting the brush hands it, with that field by ref, to
 * BaseControl.SetImageSourceBody, and setting the string hands it to BaseControl.SetImageBody
 * against Grid.BackgroundProperty. The grid also carries string settings for a service address, an
 * update interval and a version, all stored without checks.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.ComponentModel;
using System.Windows.Media;

namespace Valvario.Window.Controls
{
    public class A_Grid : Grid
    {
        /// <summary>
        /// Each grid gets its own collection, and the constructor adds one entry to it.
        /// </summary>
        Valvario.Window.Controls.CustomType.ImageBodyCollection _ImageBodys = new Valvario.Window.Controls.CustomType.ImageBodyCollection();
        public A_Grid()
        {
            _ImageBodys.Add("test1", "asdfasdfasdfasdf");
        }

        private string _WcfServiceProxyAddres="http://../DataProxy.svc";
        /// <summary>
        /// WCF 服务代理地址
        /// </summary>
        public string WcfServiceAddres
        {
            get { return _WcfServiceProxyAddres; }
            set { _WcfServiceProxyAddres = value; }
        }
        /// <summary>
        /// Kept as text; nothing in this class parses it or checks its range.
        /// </summary>
        private string _UpTimeSpace = "30000";
        public string UpTimeSpace
        {
            get { return _UpTimeSpace; }
            set { _UpTimeSpace = value; }
        }


        


        /// <summary>
        /// Hidden keeps the designer serializer from writing the brush itself; the
        /// BackgroundImageBody string is the form that gets saved.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new Brush Background
        {
            get
            {
                return base.Background;
            }
            set
            {
                base.Background = value;
                // The backing field is passed by ref so the helper can replace the stored string
                // whenever the brush changes.
                BaseControl.SetImageSourceBody(ref _BackgroundImageBody, value);
            }
        }
        public string BackgroundImageBody
        {
            get
            {
                return _BackgroundImageBody;
            }
            set
            {
                _BackgroundImageBody = value;
                // The string is stored before the property is rebuilt from it, so the getter
                // returns exactly what was assigned.
                BaseControl.SetImageBody(this, Grid.BackgroundProperty, value);
            }
        }

        public string _BackgroundImageBody = null;

        private string m_Version;

        public string Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

    }
}
