/*
 * A path-shaped control that registers its geometry, stroke, fill, dash pattern and render
 * transform as dependency properties in the static constructor, with defaults of empty geometry,
 * thickness 1.0, a black stroke and no fill. Fill and Stroke each have a companion string
 * property. Setting a brush passes that string's backing field by ref to SetImageSourceBody.
 * Reading the string fills it the same way when it is null. Setting the string hands it to
 * SetImageBody together with the matching brush property.
 */
#region Using

using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

#endregion

namespace Valvario.Window.Controls
{
    public class A_Path : BaseControl
    {
        public static readonly DependencyProperty RenderTransformProperty;
        public static readonly DependencyProperty StrokeDashArrayProperty;
        public static readonly DependencyProperty DataProperty;

        public static readonly DependencyProperty StrokeThicknessProperty;
        public static readonly DependencyProperty FillProperty;
        public static readonly DependencyProperty StrokeProperty;

        /// <summary>
        /// Cached strings for the two brushes; null means not computed yet, so the getters below
        /// build them on first read.
        /// </summary>
        private String _FillImageBody = null;
        private String _StrokeImageBody = null;

        public A_Path()
        {
        }

        static A_Path()
        {
            // Registered on A_Path itself, while RenderTransformOriginProperty is used as
            // inherited without its own registration here.
            RenderTransformProperty = DependencyProperty.Register("RenderTransform", typeof(Transform),
                typeof(A_Path), new PropertyMetadata(null));
            StrokeDashArrayProperty = DependencyProperty.Register("StrokeDashArray", typeof(DoubleCollection),
                typeof(A_Path), new PropertyMetadata(null));
            DataProperty = DependencyProperty.Register("Data", typeof(Geometry),
                typeof(A_Path), new PropertyMetadata(Geometry.Empty));
            StrokeThicknessProperty = DependencyProperty.Register("StrokeThickness", typeof(Double),
                typeof(A_Path), new PropertyMetadata(1.0));
            FillProperty = DependencyProperty.Register("Fill", typeof(Brush), typeof(A_Path),
                new PropertyMetadata(null));
            // This default brush is created once in the metadata and shared by every A_Path whose
            // Stroke is never set.
            StrokeProperty = DependencyProperty.Register("Stroke", typeof(Brush), typeof(A_Path),
                new PropertyMetadata(new SolidColorBrush(Colors.Black)));
            // Makes WPF look up a default style keyed on A_Path instead of the base control's
            // style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(A_Path),
                new FrameworkPropertyMetadata(typeof(A_Path)));
        }


        /// <summary>
        /// Reports zero on all four sides, whatever Stroke or StrokeThickness hold.
        /// </summary>
        public override Thickness GetThickness => default(Thickness);

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public override Transform RenderTransform
        {
            get { return (Transform) GetValue(RenderTransformProperty); }
            set { SetValue(RenderTransformProperty, value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override Point RenderTransformOrigin
        {
            get { return (Point) GetValue(RenderTransformOriginProperty); }
            set { SetValue(RenderTransformOriginProperty, value); }
        }

        public DoubleCollection StrokeDashArray
        {
            get { return (DoubleCollection) GetValue(StrokeDashArrayProperty); }
            set { SetValue(StrokeDashArrayProperty, value); }
        }

        public Geometry Data
        {
            get { return (Geometry) GetValue(DataProperty); }
            set { SetValue(DataProperty, value); }
        }

        /// <summary>
        /// LengthConverter lets markup give units, so "1in" converts to 96 device-independent
        /// pixels.
        /// </summary>
        [TypeConverter(typeof(LengthConverter))]
        public Double StrokeThickness
        {
            get { return (Double) GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush Fill
        {
            get { return (Brush) GetValue(FillProperty); }
            set
            {
                // Only assignments through this setter refresh the cached string; a brush applied
                // by a binding, a style or a direct SetValue leaves _FillImageBody unchanged.
                SetValue(FillProperty, value);
                SetImageSourceBody(ref _FillImageBody, value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Brush Stroke
        {
            get { return (Brush) GetValue(StrokeProperty); }
            set
            {
                SetValue(StrokeProperty, value);
                SetImageSourceBody(ref _StrokeImageBody, value);
            }
        }

        public String FillImageBody
        {
            get
            {
                // If SetImageSourceBody leaves the field null, the string is rebuilt from Fill on
                // every read.
                if (_FillImageBody == null)
                {
                    SetImageSourceBody(ref _FillImageBody, Fill);
                }

                return _FillImageBody;
            }
            set
            {
                // The field is assigned before SetImageBody runs, so a later read returns this
                // string instead of rebuilding it from Fill.
                _FillImageBody = value;
                SetImageBody(this, FillProperty, value);
            }
        }

        public String StrokeImageBody
        {
            get
            {
                // Same lazy rule as FillImageBody, built from the current Stroke brush.
                if (_StrokeImageBody == null)
                {
                    SetImageSourceBody(ref _StrokeImageBody, Stroke);
                }

                return _StrokeImageBody;
            }
            set
            {
                // Mirrors the FillImageBody setter, passing StrokeProperty so the string is
                // applied to the stroke brush.
                _StrokeImageBody = value;
                SetImageBody(this, StrokeProperty, value);
            }
        }
    }
}
