/*
 * A numeric text box used as a DataGridView cell editor. It blocks non-numeric keystrokes and
 * pastes, clamps values into the MinValue..MaxValue range, and formats them with NumberFormat. The
 * MaxValue, MinValue and NumberFormat setters call SetMaxLength, which sizes MaxLength to the
 * longer formatted bound and re-assigns DataValue, so the current text is clamped and reformatted
 * at once. When focus leaves, ChangeText produces the final number and string, and both are
 * written to the current RNumTextBoxCell. Turning off IsValueVerify disables clamping, length
 * sizing and reformatting together.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Security.Permissions;

namespace CustomComponent
{
    public class RNumTextBoxEditingControl : DataGridViewTextBoxEditingControl
    {
        public RNumTextBoxEditingControl()
        {
            // Disabling the IME makes characters arrive as single key presses, so OnKeyPress can
            // filter them one by one.
            ImeMode = ImeMode.Disable;
        }

        /// <summary>
        /// When true, text that does not parse is left empty on leave instead of being replaced by
        /// DefaultValue.
        /// </summary>
        private bool isEmptyPermit = false;
        public bool IsEmptyPermit
        {
            get { return isEmptyPermit; }
            set { isEmptyPermit = value; }
        }

        private bool isMinus = false;
        public bool IsMinus
        {
            get { return isMinus; }
            set { isMinus = value; }
        }

        private double defaultValue = 0.00;
        public double DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        private bool isValueVerify = true;
        public bool IsValueVerify
        {
            get { return isValueVerify; }
            set { isValueVerify = value; }
        }


        private double maxValue = 999.99;
        public double MaxValue
        {
            get { return maxValue; }
            set
            {
                if (!value.Equals(maxValue))
                {
                    maxValue = value;
                    // For example, setting MaxValue to 1000 with "#,##0.00" formats as "1,000.00",
                    // which is longer than "0.00", so MaxLength becomes 8.
                    SetMaxLength();
                    this.Invalidate();
                }
            }
        }

        private double minValue = 0.00;
        public double MinValue
        {
            get { return minValue; }
            set
            {
                if (!value.Equals(minValue))
                {
                    minValue = value;
                    SetMaxLength();
                    this.Invalidate();
                }
            }
        }

        private string numFormat = @"#,##0.00";
        public string NumberFormat
        {
            get { return numFormat; }
            set
            {
                numFormat = value;
                SetMaxLength();
                string text;
                double d;
                // Running the clamp and format again on the current text shows it in the new
                // format straight away.
                ChangeText(out text, out d);
                this.Text = text;
                this.Invalidate();
            }
        }

        public double DataValue
        {
            get
            {
                // Currency style accepts group separators, so formatted text such as "1,234.50"
                // parses back to a number. Text that fails to parse yields DefaultValue.
                try { return Double.Parse(this.Text, System.Globalization.NumberStyles.Currency); }
                catch { return defaultValue; }
            }
            set
            {
                // An out-of-range value is replaced by the nearest bound only while IsValueVerify
                // is on. For example, 1234.5 with MaxValue 999.99 shows "999.99".
                if (value < minValue && isValueVerify) this.Text = minValue.ToString(numFormat);
                else if (value > maxValue && isValueVerify) this.Text = maxValue.ToString(numFormat);
                else this.Text = value.ToString(numFormat);
                this.Invalidate();
            }
        }



        /// <summary>
        /// This is the Windows paste message (WM_PASTE).
        /// </summary>
        private const int WM_PASTE = 770;
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_PASTE)
            {
                IDataObject d = Clipboard.GetDataObject();
                // Clipboard content that is not text is passed on to the base handler unchecked.
                if (d != null && d.GetDataPresent(DataFormats.Text))
                {
                    string s = (string)d.GetData(DataFormats.Text);
                    string m1 = "";
                    if (isMinus) m1 = @"[+-]?";
                    string p1 = "";
                    if (IsPeriod()) p1 = @"\.[0-9]+";
                    // With IsMinus on and a format containing a period, the pattern is
                    // ^[+-]?[0-9]+\.[0-9]+$, so "-12.5" is accepted while "1,234" is rejected.
                    string pattern = "^" + m1 + @"[0-9]+" + p1 + "$";


                    // Returning without calling the base handler drops the paste and leaves the
                    // text unchanged.
                    if (!Regex.IsMatch(s, pattern))
                    {
                        return;
                    }
                }
            }
            base.WndProc(ref m);
        }



        /// <summary>
        /// Ctrl+Aで、TextBox内の文字列を全て選択する
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == (Keys.A | Keys.Control))
            {
                this.SelectionStart = 0;
                this.SelectionLength = this.Text.Length;

                // Returning true marks the key as handled, so the base class does not also process
                // Ctrl+A.
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// 数字のみを入力できるようにする
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // While Ctrl is held, characters go through unfiltered, so shortcuts keep working.
            if ((ModifierKeys & Keys.Control) != Keys.Control)
            {
                // A character is let through only if it is a digit, a period when NumberFormat has
                // decimals, or a minus sign when IsMinus is set. Code 8 is backspace.
                if ((e.KeyChar < '0' || '9' < e.KeyChar) &&
                    ((e.KeyChar != '.' || !IsPeriod())) &&
                    ((e.KeyChar != '-' || !isMinus)))
                {
                    //数字とバックスペース以外のキーが押されたら、イベントをキャンセルする
                    if (e.KeyChar != 8) e.Handled = true;
                }
            }

            base.OnKeyPress(e);
        }

        /// <summary>
        /// セルにフォーカスが来たとき全選択する
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // SelectAll runs after the base handler, so typing replaces the whole existing value.
            this.SelectAll();
        }

        /// <summary>
        /// フォーカスが外れた時に書式を変更する
        /// </summary>
        protected override void OnLeave(EventArgs pe)
        {
            string text;
            double d;
            ChangeText(out text, out d);

            // The cast requires the grid's current cell to be an RNumTextBoxCell. Both the number
            // and its formatted text are stored there.
            RNumTextBoxCell cell = (RNumTextBoxCell)EditingControlDataGridView.CurrentCell;
            cell.DataValue = d;
            cell.Value = text;

            base.OnLeave(pe);
        }

        /// <summary>
        /// 小数点以下の書式が指定されているかを調べる
        /// （小数点以下の桁数が存在するかを調べる）
        /// </summary>
        /// <returns>小数点以下の桁数が存在するか</returns>
        private bool IsPeriod()
        {
            // Any period in the format counts as allowing decimals: "#,##0.00" does, "#,##0" does
            // not.
            if (numFormat.IndexOf('.') < 0) return false;
            return true;
        }

        /// <summary>
        /// 最大長を取得し、設定する
        /// </summary>
        private void SetMaxLength()
        {
            if (!isValueVerify) return;

            // With the default format, a min of -999.99 and a max of 999.99 give lengths 7 and 6,
            // so MaxLength becomes 7.
            int iMax = maxValue.ToString(numFormat).Length;
            int iMin = minValue.ToString(numFormat).Length;

            if (iMax < iMin) this.MaxLength = iMin;
            else this.MaxLength = iMax;
            // Assigning DataValue to itself parses, clamps and reformats the current text under
            // the new limits.
            this.DataValue = this.DataValue;
        }

        /// <summary>
        /// 変換された値・数値を返す
        /// </summary>
        /// <param name="value">string 変換された値</param>
        /// <param name="num">double 数値</param>
        private void ChangeText(out string value, out double num)
        {
            value = "";
            num = defaultValue;

            // Without verification the text is kept as typed and num stays at DefaultValue.
            if (!isValueVerify) { value = this.Text; return; }

            try
            {
                num = Double.Parse(this.Text);
                // For example, "1500" with MaxValue 999.99 becomes num 999.99 and text "999.99". A
                // value inside the range is only reformatted, so "5" gives "5.00".
                if (num < minValue) num = minValue;
                else if (num > maxValue) num = maxValue;
                value = num.ToString(numFormat);
            }
            catch
            {
                // For empty or non-numeric text, IsEmptyPermit makes the cell empty while num
                // keeps DefaultValue. Otherwise DefaultValue is formatted, for example as "0.00".
                if (isEmptyPermit)
                    value = "";
                else
                {
                    num = defaultValue;
                    value = num.ToString(numFormat);
                }
            }
        }
    }
}
