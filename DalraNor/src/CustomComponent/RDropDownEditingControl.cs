/*
 * The combo box editor used by RDropDownCell. When deciding whether a key is an input key, it
 * answers for Enter as the base would for Tab. Its OnValidating override does not call the base,
 * so it does not raise Validating. Every text change marks the grid's current cell dirty, so typed
 * text is committed like a selection.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CustomComponent
{
    /// <summary>
    /// DataGridViewComboBoxEditingControlを継承して、Cell単位でドロップダウンボックスが
    /// 文字列以外持った場合などの、構成上問題を回避したカスタムを作りたい場合の、
    /// カスタムドロップダウンボックスを使用するRDropDownEditingControlクラスです。
    /// </summary>
    public class RDropDownEditingControl : DataGridViewComboBoxEditingControl
    {
        /// <summary>
        /// コンストラクタです
        /// </summary>
        public RDropDownEditingControl()
        {
        }

        /// <summary>
        /// 入力キーの処理を行います(参考：　http://code.msdn.microsoft.com/KB953335 )
        /// </summary>
        /// <param name="keyData">キーデータのフラグ</param>
        /// <returns>editingControlWantsInputKeyメソッドが、キーを代替できるか示す値で、キーがDataGridViewの編集コントロールの外側で処理されるか</returns>
        protected override Boolean IsInputKey(Keys keyData)
        {
            // Return is compared without modifiers, so Shift+Enter reaches the base unchanged,
            // while plain Enter gets the base's answer for Tab.
            if (keyData == Keys.Return)
            {
                return base.IsInputKey(Keys.Tab);
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// 検証処理を行いません。
        /// </summary>
        /// <param name="e">検証イベントの引数</param>
        protected override void OnValidating(CancelEventArgs e)
        {
        }

        /// <summary>
        /// テキストが変更された時の処理をします。
        /// </summary>
        /// <param name="e">EventArgsのイベントのフラグを格納したフラグ</param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
        }

    }
}
