/*
 * Defines a combo box column built on RDropDownCell. The constructor installs an RDropDownCell
 * template and copies its object ValueType to the column, so item values need not be strings. The
 * CellTemplate setter refuses any non-null template that does not derive from RDropDownCell.
 */
using System.Windows.Forms;

namespace CustomComponent
{
    #region RDropDownColumnクラスの記述
    /// <summary>
    /// CTPで作成したカスタムドロップダウンボックスを使用するRDropDownCellを使用する列
    /// </summary>
    public class RDropDownColumn : DataGridViewComboBoxColumn
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RDropDownColumn()
            : base()
        {
            // テンプレートで使用するRDropDownCellを宣言する
            base.CellTemplate = new RDropDownCell();

            // ドロップダウンリストはアイテムは文字列でなくて良い為、
            // CellTemplateのValueTypeよりObjectであると判定させる
            this.ValueType = base.CellTemplate.ValueType;
        }

        /// <summary>
        /// CellTemplateプロパティを上書きします。
        /// ここでは、RDropDownCellでなければ、InvalidCastExceptionエラーを返すようにします。
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // RDropDownCell派生以外はとおさない
                if (value != null && !typeof(RDropDownCell).IsAssignableFrom(value.GetType()))
                {
                    // IsAssignableFrom also accepts subclasses, so a derived cell can replace the
                    // template while keeping RDropDownCell's editor and value type.
                    throw new System.InvalidCastException("DropDownListCellクラスではありません");
                }
                base.CellTemplate = value;
            }
        }
    }
    #endregion
}
