/*
 * Defines a combo box cell whose value type is object instead of string and whose editor is
 * RDropDownEditingControl in the editable DropDown style. The constructor sets ValueType and the
 * getter override also returns object. New rows start with an empty string.
 * InitializeEditingControl switches the editor to DropDown and marks the cell dirty as soon as
 * editing starts. Together with RDataGridView's CellValidating handler, which adds typed text to
 * the column's Items, this lets a user enter values that are not yet in the list.
 */
using System;
using System.Windows.Forms;

namespace CustomComponent
{
    /// <summary>
    /// DataGridViewComboBoxCellを継承して、Cell単位でドロップダウンボックスが文字列以外持った場合などの、
    /// 構成上問題を回避したカスタムを作りたい場合の、ドロップダウンボックスを使用したDropDownCellクラスです。
    /// </summary>
    public class RDropDownCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RDropDownCell()
            : base()
        {
            // VS2005ではDataGridViewComboBoxCellを継承すると、.Net Framework1.x系のValueType = typeof(string)の
            // 文字列入るのみと仕様がひつようになるっぽい。
            this.ValueType = typeof(object);
        }

        /// <summary>
        /// プルダウンを表示している時のコントロールの初期化を行います。
        /// </summary>
        /// <param name="rowIndex">行位置</param>
        /// <param name="initialFormattedValue">初期値</param>
        /// <param name="dataGridViewCellStyle">セル書式</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            Cursor.Current = Cursors.Default;
            // The base call fills the editor with this cell's items and applies the initial value.
            // The cast that follows depends on EditType below, which makes the grid's editor an
            // RDropDownEditingControl.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            RDropDownEditingControl ctl = this.DataGridView.EditingControl as RDropDownEditingControl;

            // ドロップダウンを編集モードにする
            ctl.DropDownStyle = ComboBoxStyle.DropDown;
            // Marking the cell dirty on entry makes the grid treat the cell as edited even when
            // nothing is changed, so the editor's text goes through validation and commit when the
            // user leaves.
            ctl.EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }

        /// <summary>
        /// 編集に使用するコントロールのタイプのプロパティです。
        /// ドロップダウンボックスと、セルの入力ボックスをマージしたRDropDownEditingControlです。
        /// </summary>
        public override Type EditType
        {
            get
            {
                // 通常の入力ボックスになるDataGridViewTextBoxCellの機能に加え、
                // ComboBoxEditingControlを付けて、ComboBoxの機能も加えた物
                return typeof(RDropDownEditingControl);
            }
        }

        /// <summary>
        /// 値の変数型情報のプロパティです。
        /// </summary>
        public override Type ValueType
        {
            get
            {
                return typeof(object);
            }
        }

        /// <summary>
        /// NewRowの時のデフォセルの変数設定をします。
        /// </summary>
        public override Object DefaultNewRowValue
        {
            get
            {
                return "";
            }

        }
    }
}
