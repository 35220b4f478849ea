/*
 * Stores one element together with its row and column position and the number of rows and columns
 * it spans, each through a plain get/set property over a private field.
 */
using System.Windows;

namespace Valvario.Window.Controls {
    public class GridItemStructure {
        int mRow;
        /// <summary>
        /// Setters do no checks, so spans keep zero or negative values as given; unset spans stay
        /// zero.
        /// </summary>
        int mRowSpan;

        int mColumn;
        int mColumnSpan;

        /// <summary>
        /// Null until assigned.
        /// </summary>
        UIElement mItemTarget;

        /// <summary>目標行。</summary> 
        public int Row { get => this.mRow; set => this.mRow = value; }

        /// <summary>目標行の連結行数。</summary> 
        public int RowSpan { get => this.mRowSpan; set => this.mRowSpan = value; }

        /// <summary>目標列。</summary> 
        public int Column { get => this.mColumn; set => this.mColumn = value; }

        /// <summary>目標列の連結列数。</summary> 
        public int ColumnSpan { get => this.mColumnSpan; set => this.mColumnSpan = value; }

        /// <summary>追加コントロール。</summary> 
        public UIElement ItemTarget { get => this.mItemTarget; set => this.mItemTarget = value; }
    }
}
