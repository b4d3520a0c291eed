/*
 * Defines a check box column whose header is an RCheckBoxHeaderCell and whose sorting is turned
 * off. Setting the base DefaultHeaderCellType makes header cells created for the column use that
 * type. The new read-only property hides the inherited setter, and NotSortable stops header clicks
 * from sorting.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomComponent
{
    #region RCheckBoxHeaderColumnクラスの記述
    /// <summary>
    /// RCheckBoxHeaderCellクラスを使用する列です。
    /// </summary>
    public class RCheckBoxHeaderColumn : DataGridViewCheckBoxColumn
    {
        /// <summary>RCheckBoxHeaderCellを使用するコンストラクタです。</summary>
        public RCheckBoxHeaderColumn()
            : base()
        {
            base.DefaultHeaderCellType = typeof(RCheckBoxHeaderCell);
            this.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>この列で使用するヘッダーセルの型</summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        new public Type DefaultHeaderCellType { get { return typeof(RCheckBoxHeaderCell); } }
    }
    #endregion
}
