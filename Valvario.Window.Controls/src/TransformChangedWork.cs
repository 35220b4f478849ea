/*
 * Records a change of one kind of render transform for a set of named elements, with the value
 * before and after the change stored per element. Redo and undo run the same steps with newValue
 * or oldValue. Each reads the element's RenderTransform, makes sure it is a TransformGroup, finds
 * or adds the child transform of the needed type, and sets one of its properties. Children are
 * found through GetTransTypeValue, which returns the first child of an exact type. As a result,
 * both skew kinds share one SkewTransform and both reverse kinds share one ScaleTransform.
 */
using System;
using System.Collections.Generic;

namespace Valvario.Window.Controls
{
    public class TransformChangedWork : IWorkManage
    {
        /// <summary>
        /// Selects which child transform and which property a record changes. Rotate sets an angle
        /// in degrees, the Skew values set one skew angle, and the Reverse values set the scale
        /// factor on one axis.
        /// </summary>
        public enum TransformType
        {
            /// <summary>
            /// 旋转度数
            /// </summary>
            Rotate=0,
            /// <summary>
            /// X轴反转
            /// </summary>
            ReverseX=1,
            /// <summary>
            /// Y轴反转
            /// </summary>
            ReverseY=2,
            /// <summary>
            /// x错切
            /// </summary>
            SkewX=3,
            /// <summary>
            /// Y错切
            /// </summary>
            SkewY=4,
        }

        /// <summary>
        /// 目标
        /// </summary>
        public List<string> TargetName { get; set; }

        /// <summary>
        /// This is set once per record, so every target in TargetName gets the same kind of change.
        /// </summary>
        public TransformType TransType { get; set; }

        public Dictionary<string, object> newValue { get; set; }
        /// <summary>
        /// Holds the values restored on undo, keyed the same way as newValue.
        /// </summary>
        public Dictionary<string, object> oldValue { get; set; }

        /// <summary>
        /// Transform的special对象集合中获取某个对象
        /// </summary>
        /// <param name="Transtype"></param>
        /// <param name="collenction"></param>
        /// <returns></returns>
        protected System.Windows.Media.Transform GetTransTypeValue(Type Transtype, System.Windows.Media.TransformCollection collenction)
        {
            // Exact runtime types are compared, so a subclass of the requested type does not
            // match. If two children share the type, only the first is returned; null means the
            // group has no child of that type.
            foreach (var item in collenction)
            {
                if (item.GetType() == Transtype)
                {
                    return item;
                }
            }
            return null;
        }
        public void About(A_DesignPalette Design)
        {
            System.Windows.FrameworkElement target;
            object transvalue;
            System.Windows.Media.TransformGroup transgroup;
            System.Windows.Media.RotateTransform rotate;
            System.Windows.Media.SkewTransform skewx,skewy;
            System.Windows.Media.ScaleTransform reversex, reversey;
            foreach (var item in TargetName)
            {
                // Names that are not found are skipped, and the rest are still updated.
                target = (System.Windows.FrameworkElement)Design.FindName(item);
                if (target != null)
                {
                    transvalue =null;
                    // For a BaseControl the transform is read from GetworkTarget, which the template
                    // binds to the control's own RenderTransform; a replacement group is written there.
                    if (target is BaseControl)
                    {
                        transvalue = ((BaseControl)target).GetworkTarget.GetValue(System.Windows.UIElement.RenderTransformProperty);
                    }
                    else
                    {
                        transvalue = target.GetValue(System.Windows.UIElement.RenderTransformProperty);
                    }
                    // WPF's default RenderTransform is the identity transform, which is not a
                    // group. So the first change on an element writes a new, empty TransformGroup
                    // back to it, and the steps below always work on a group.
                    if ((transvalue == null) || !(transvalue is System.Windows.Media.TransformGroup))
                    {
                        transvalue = new System.Windows.Media.TransformGroup();
                        if (target is BaseControl) ((BaseControl)target).RenderTransform = (System.Windows.Media.Transform)transvalue;
                        else target.SetValue(System.Windows.UIElement.RenderTransformProperty, transvalue);
                    }
                    transgroup = (System.Windows.Media.TransformGroup)transvalue;
                    switch (TransType)
                    {
                        case TransformType.Rotate:
                            // Reuses the group's first RotateTransform or appends a new one. A
                            // TransformGroup composes its children in order, so an appended child
                            // is applied after any existing ones.
                            rotate = (System.Windows.Media.RotateTransform)GetTransTypeValue(typeof(System.Windows.Media.RotateTransform), transgroup.Children);
                            if (rotate == null)
                            {
                                rotate = new System.Windows.Media.RotateTransform();
                                transgroup.Children.Add(rotate);
                            }
                            // A null entry converts to 0, which sets the rotation back to no
                            // angle.
                            rotate.Angle = Convert.ToDouble(newValue[item]);
                            break;
                        case TransformType.SkewX:
                            skewx = (System.Windows.Media.SkewTransform)GetTransTypeValue(typeof(System.Windows.Media.SkewTransform), transgroup.Children);
                            if (skewx == null)
                            {
                                skewx = new System.Windows.Media.SkewTransform();
                                transgroup.Children.Add(skewx);
                            }
                            // SkewX and SkewY find the same SkewTransform, so each clears the
                            // other axis first. After SkewX with 20 the transform has AngleX 20
                            // and AngleY 0; a later SkewY with 10 leaves AngleX 0 and AngleY 10.
                            skewx.AngleY = 0;
                            skewx.AngleX = Convert.ToDouble(newValue[item]);
                            break;
                        case TransformType.SkewY:
                            skewy = (System.Windows.Media.SkewTransform)GetTransTypeValue(typeof(System.Windows.Media.SkewTransform), transgroup.Children);
                            if (skewy == null)
                            {
                                skewy = new System.Windows.Media.SkewTransform();
                                transgroup.Children.Add(skewy);
                            }
                            skewy.AngleY = Convert.ToDouble(newValue[item]);
                            skewy.AngleX = 0;
                            break;
                        case TransformType.ReverseX:
                            reversex = (System.Windows.Media.ScaleTransform)GetTransTypeValue(typeof(System.Windows.Media.ScaleTransform), transgroup.Children);
                            if (reversex == null)
                            {
                                reversex = new System.Windows.Media.ScaleTransform();
                                transgroup.Children.Add(reversex);
                            }
                            // ReverseX and ReverseY share one ScaleTransform, but each touches
                            // only its own axis, and a new ScaleTransform starts at 1 on both
                            // axes. So both flips can hold at once: a value of -1 flips the
                            // element on that axis, and 1 shows it unflipped.
                            reversex.ScaleX = Convert.ToDouble(newValue[item]);
                            break;
                        case TransformType.ReverseY:
                            reversey = (System.Windows.Media.ScaleTransform)GetTransTypeValue(typeof(System.Windows.Media.ScaleTransform), transgroup.Children);
                            if (reversey == null)
                            {
                                reversey = new System.Windows.Media.ScaleTransform();
                                transgroup.Children.Add(reversey);
                            }
                            reversey.ScaleY = Convert.ToDouble(newValue[item]);
                            break;
                        // An unknown TransformType leaves the children of the group untouched,
                        // apart from the group creation above.
                        default:
                            break;
                    }
                }
            }
           
        }
        /// <summary>
        /// Undo repeats every step of About using oldValue, so it also creates the group or the
        /// child transform when they are absent. A found target without an oldValue entry throws
        /// KeyNotFoundException.
        /// </summary>
        public void RollBack(A_DesignPalette Design)
        {
            System.Windows.FrameworkElement target;
            object transvalue;
            System.Windows.Media.TransformGroup transgroup;
            System.Windows.Media.RotateTransform rotate;
            System.Windows.Media.SkewTransform skewx, skewy;
            System.Windows.Media.ScaleTransform reversex, reversey;
            foreach (var item in TargetName)
            {
                target = (System.Windows.FrameworkElement)Design.FindName(item);
                if (target != null)
                {
                    transvalue = null;
                    if (target is BaseControl)
                    {
                        transvalue = ((BaseControl)target).GetworkTarget.GetValue(System.Windows.UIElement.RenderTransformProperty);
                    }
                    else
                    {
                        transvalue = target.GetValue(System.Windows.UIElement.RenderTransformProperty);
                    }
                    if ((transvalue == null) || !(transvalue is System.Windows.Media.TransformGroup))
                    {
                        transvalue = new System.Windows.Media.TransformGroup();
                        if (target is BaseControl) ((BaseControl)target).RenderTransform = (System.Windows.Media.Transform)transvalue;
                        else target.SetValue(System.Windows.UIElement.RenderTransformProperty, transvalue);
                    }
                    transgroup = (System.Windows.Media.TransformGroup)transvalue;
                    switch (TransType)
                    {
                        case TransformType.Rotate:
                            rotate = (System.Windows.Media.RotateTransform)GetTransTypeValue(typeof(System.Windows.Media.RotateTransform), transgroup.Children);
                            if (rotate == null)
                            {
                                rotate = new System.Windows.Media.RotateTransform();
                                transgroup.Children.Add(rotate);
                            }
                            // Restores the earlier angle; if the rotation child was only just
                            // created, it is set straight to the old value.
                            rotate.Angle = Convert.ToDouble(oldValue[item]);
                            break;
                        case TransformType.SkewX:
                            skewx = (System.Windows.Media.SkewTransform)GetTransTypeValue(typeof(System.Windows.Media.SkewTransform), transgroup.Children);
                            if (skewx == null)
                            {
                                skewx = new System.Windows.Media.SkewTransform();
                                transgroup.Children.Add(skewx);
                            }
                            skewx.AngleY =0;
                            // As in About, the other axis of the shared SkewTransform is reset to
                            // 0, so undoing a SkewX record also clears any Y skew.
                            skewx.AngleX = Convert.ToDouble(oldValue[item]);
                            break;
                        case TransformType.SkewY:
                            skewy = (System.Windows.Media.SkewTransform)GetTransTypeValue(typeof(System.Windows.Media.SkewTransform), transgroup.Children);
                            if (skewy == null)
                            {
                                skewy = new System.Windows.Media.SkewTransform();
                                transgroup.Children.Add(skewy);
                            }
                            skewy.AngleY =Convert.ToDouble(oldValue[item]);
                            skewy.AngleX = 0;
                            break;
                        case TransformType.ReverseX:
                            reversex = (System.Windows.Media.ScaleTransform)GetTransTypeValue(typeof(System.Windows.Media.ScaleTransform), transgroup.Children);
                            if (reversex == null)
                            {
                                reversex = new System.Windows.Media.ScaleTransform();
                                transgroup.Children.Add(reversex);
                            }
                            // Only the recorded axis is restored; the other axis of the shared
                            // ScaleTransform keeps its current value.
                            reversex.ScaleX =Convert.ToDouble(oldValue[item]);
                            break;
                        case TransformType.ReverseY:
                            reversey = (System.Windows.Media.ScaleTransform)GetTransTypeValue(typeof(System.Windows.Media.ScaleTransform), transgroup.Children);
                            if (reversey == null)
                            {
                                reversey = new System.Windows.Media.ScaleTransform();
                                transgroup.Children.Add(reversey);
                            }
                            reversey.ScaleY =Convert.ToDouble(oldValue[item]);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }
}
