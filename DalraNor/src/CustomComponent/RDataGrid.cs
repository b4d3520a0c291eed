// ---------------------------------------------------------
//   DataGridViewの拡張カラム/セル
// ---------------------------------------------------------
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;

namespace CustomComponent
{
    // ---------------------------
    //   RNumTextBoxColumn
    //   (数値入力型のDataGridViewColumn)
    // ---------------------------
    public class RNumTextBoxColumn : DataGridViewTextBoxColumn
    {
        // ---------------------------
        //   プロパティ
        // ---------------------------

        // 空文字の入力可否
        [Category("カスタム")]
        [Description("空文字が入力可能か判断します。")]
        [DefaultValue(false)]
        public bool IsEmptyPermit
        {
            // Each column property keeps no copy of its own: the getter reads the cell template,
            // so the cast expects CellTemplate to be a non-null RNumTextBoxCell, which the
            // CellTemplate setter below enforces except for null.
            get { return ((RNumTextBoxCell)this.CellTemplate).IsEmptyPermit; }
            set {
                // Returning on an unchanged value skips the row loop below, which walks every row
                // of the grid.
                if( this.IsEmptyPermit == value ) {
                    return;
                }

                // セルタイプ設定更新
                ((RNumTextBoxCell)this.CellTemplate).IsEmptyPermit = value;

                // 表示セルの設定更新
                if( this.DataGridView == null ) { return;}
                // Changing the template alone affects only cells created later, so existing cells
                // of this column are updated too; rows are read through SharedRow so they are not
                // unshared, and the loop runs to RowCount, which includes the new-row placeholder
                // when the grid shows one. The same pattern repeats in the setters below.
                for( int ix=0; ix<this.DataGridView.RowCount; ix++) {
                    ((RNumTextBoxCell)this.DataGridView.Rows.SharedRow(ix).Cells[Index]).IsEmptyPermit = value;
                }
            }
        }
        // マイナス値の入力可否
        [Category("カスタム")]
        [Description("マイナスが入力可能か判断します。")]
        [DefaultValue(false)]
        public bool IsMinus
        {
            get { return ((RNumTextBoxCell)this. CellTemplate).IsMinus; }
            set {
                if( this.IsMinus == value ) {
                    return;
                }

                // セルタイプ設定更新
                ((RNumTextBoxCell)this.CellTemplate).IsMinus = value;

                // 表示セルの設定更新
                if( this.DataGridView == null ) { return;}
                for( int ix=0; ix<this.DataGridView.RowCount; ix++) {
                    ((RNumTextBoxCell)this.DataGridView.Rows.SharedRow(ix).Cells[Index]).IsMinus = value;
                }
            }
        }
        // 不正値時に代入するデフォルト値
        [Category("カスタム")]
        [Description("入力値がエラーの場合に設定されるデフォルト値です。")]
        [DefaultValue(0.00)]
        public double DefaultValue 
        {
            get { return ((RNumTextBoxCell)this.CellTemplate).DefaultValue; }
            set{
                // Doubles are compared with ==, so setting the same number returns early, while
                // NaN never equals itself and so always runs the loop.
                if( this.DefaultValue == value ) {
                    return;
                }

                // セルタイプ設定更新
                ((RNumTextBoxCell)this.CellTemplate).DefaultValue = value;

                // 表示セルの設定更新
                if( this.DataGridView == null ) { return;}
                for( int ix=0; ix<this.DataGridView.RowCount; ix++) {
                    ((RNumTextBoxCell)this.DataGridView.Rows.SharedRow(ix).Cells[Index]).DefaultValue = value;
                }
            }
        }
        // 数値入力値確認の有効/無効
        [Category("カスタム")]
        [Description("入力値を数値変換するかを判断します。falseの場合はゼロサプレス、有効範囲チェックは行われません。")]
        [DefaultValue(true)]
        public bool IsValueVerify
        {
            get { return ((RNumTextBoxCell)this.CellTemplate).IsValueVerify; }
            set {
                if( this.IsValueVerify == value ) {
                    return;
                }

                // セルタイプ設定更新
                ((RNumTextBoxCell)this.CellTemplate).IsValueVerify = value;

                // 表示セルの設定更新
                if( this.DataGridView == null ) { return;}
                for( int ix=0; ix<this.DataGridView.RowCount; ix++) {
                    ((RNumTextBoxCell)this.DataGridView.Rows.SharedRow(ix).Cells[Index]).IsValueVerify = value;
                }
            }
        }
        // 入力値の最大値
        [Category("カスタム")]
        [Description("入力可能な最大値です。")]
        [DefaultValue(999.99)]
        public double MaxValue
        {
            get { return ((RNumTextBoxCell)this.CellTemplate).MaxValue; }
            set{
                // MaxValue and MinValue are stored independently; nothing here checks that
                // MinValue stays below MaxValue, and ChangeText tests MinValue first.
                if( this.MaxValue == value ) {
                    return;
                }

                // セルタイプ設定更新
                ((RNumTextBoxCell)this.CellTemplate).MaxValue = value;

                // 表示セルの設定更新
                if( this.DataGridView == null ) { return;}
                for( int ix=0; ix<this.DataGridView.RowCount; ix++) {
                    ((RNumTextBoxCell)this.DataGridView.Rows.SharedRow(ix).Cells[Index]).MaxValue = value;
                }
            }
        }
        // 入力値の最小値
        [Category("カスタム")]
        [Description("入力可能な最小値です。")]
        [DefaultValue(0.00)]
        public double MinValue
        {
            get { return ((RNumTextBoxCell)this.CellTemplate).MinValue; }
            set{
                if( this.MinValue == value ) {
                    return;
                }

                // セルタイプ設定更新
                ((RNumTextBoxCell)this.CellTemplate).MinValue = value;

                // 表示セルの設定更新
                if( this.DataGridView == null ) { return;}
                for( int ix=0; ix<this.DataGridView.RowCount; ix++) {
                    ((RNumTextBoxCell)this.DataGridView.Rows.SharedRow(ix).Cells[Index]).MinValue = value;
                }
            }
        }
        // 表示フォーマット
        [Category("カスタム")]
        [Description("表示フォーマットです。")]
        [DefaultValue("#,##0.00")]
        public string NumberFormat
        {
            get { return ((RNumTextBoxCell)this.CellTemplate).NumberFormat; }
            set {
                // String == is ordinal, so a format differing only in letter case still updates
                // every cell.
                if( this.NumberFormat == value ) {
                    return;
                }
                
                // セルタイプ設定更新
                ((RNumTextBoxCell)this.CellTemplate).NumberFormat = value;

                // 表示セルの設定更新
                if( this.DataGridView == null ) { return;}
                for( int ix=0; ix<this.DataGridView.RowCount; ix++) {
                    ((RNumTextBoxCell)this.DataGridView.Rows.SharedRow(ix).Cells[Index]).NumberFormat = value;
                }
            }
        }


        // ---------------------------
        //   コンストラクタ
        // ---------------------------
        public RNumTextBoxColumn()
        {
            // The template is created before ValueType is read from it, so the column's ValueType
            // becomes object as reported by RNumTextBoxCell.ValueType.
            this.CellTemplate = new RNumTextBoxCell();
            this.ValueType = this.CellTemplate.ValueType;
        }
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            // Null passes through, as does any subclass of RNumTextBoxCell, since the check uses
            // IsAssignableFrom on the runtime type; anything else throws before base.CellTemplate
            // changes.
            set
            {
                // RNumTextBoxCell以外セットしようとしたら、例外をスローする
                if ((value != null) && !typeof(RNumTextBoxCell).IsAssignableFrom(value.GetType()))
                {
                    throw new InvalidCastException("RNumTextBoxCellクラスではありません");
                }
                base.CellTemplate = value;
            }
        }
    }


    // ------------------------------------
    //   RNumTextBoxCell
    //   (数値入力型のDataGridViewCell)
    // ------------------------------------
    public class RNumTextBoxCell : DataGridViewTextBoxCell
    {
        // インスタンス変数
        private double dataValue;


        // ---------------------------
        //   プロパティ
        // ---------------------------
        // 編集コントロールの型
        public override Type EditType
        {
            // The grid hosts an RNumTextBoxEditingControl while a cell of this type is being
            // edited; InitializeEditingControl below configures it.
            get { return (typeof(RNumTextBoxEditingControl)); }
        }
        // TextBoxCellのValueTypeは文字列固定だが、RNumTextBoxCellではobject固定
        public override Type ValueType
        {
            // Returning object lets Value hold the formatted text written by ChangeText or any
            // other object the grid or a caller assigns.
            get { return (typeof(System.Object));}
        }
        // 新規行の初期値
        public override object DefaultNewRowValue
        {
            // A new row starts with empty text, which the DataValue getter cannot parse, so it
            // reports DefaultValue for such a cell.
            get { return ""; }
        }


        // ---------------------------
        //   カスタムプロパティ
        // ---------------------------
        // 空文字許可有無
        [Category("カスタム")]
        [Description("空文字が入力可能か判断します。")]
        [DefaultValue(false)]
        public bool IsEmptyPermit { get; set; }
        // マイナス値許可有無
        [Category("カスタム")]
        [Description("マイナスが入力可能か判断します。")]
        [DefaultValue(false)]
        public bool IsMinus { get; set; }
        // デフォルト値
        [Category("カスタム")]
        [Description("入力値がエラーの場合に設定されるデフォルト値です。")]
        [DefaultValue(0.00)]
        public double DefaultValue { get; set; }
        // 入力値が正常値に変換されるか有無
        [Category("カスタム")]
        [Description("入力値を数値変換するかを判断します。falseの場合はゼロサプレス、有効範囲チェックは行われません。")]
        [DefaultValue(true)]
        public bool IsValueVerify { get; set; }
        // 入力最大値
        [Category("カスタム")]
        [Description("入力可能な最大値です。")]
        [DefaultValue(999.99)]
        public double MaxValue { get; set; }
        // 入力最小値
        [Category("カスタム")]
        [Description("入力可能な最小値です。")]
        [DefaultValue(0.00)]
        public double MinValue { get; set; }
        // 表示フォーマット
        [Category("カスタム")]
        [Description("表示フォーマットです。")]
        [DefaultValue("#,##0.00")]
        public string NumberFormat { get; set; }
        // 数値値
        [Category("カスタム")]
        [Description("数値型の設定値です。")]
        public double DataValue { 
            get
            {
                // 数字でなかったら、デフォルト値を返す
                try
                {
                    // The number is read back from the displayed text in Value, not from the
                    // dataValue field; NumberStyles.Currency accepts group separators, a leading
                    // sign, parentheses and the current culture's currency symbol, so "1,234.50"
                    // yields 1234.5. A null Value or unparsable text lands in the catch.
                    return (double.Parse(this.Value.ToString(), NumberStyles.Currency));
                }
                catch 
                {
                    return( this.DefaultValue );
                }
            }
            set
            {
                // The setter stores the raw number and lets ChangeText clamp and format it into
                // Value; reading DataValue afterwards parses that text, so with the defaults
                // assigning 1500 reads back 999.99.
                this.dataValue = value;
                ChangeText();
            }
        }
        // 文字値
        [Category("カスタム")]
        [Description("文字型の設定値です。")]
        public string DataValueString { 
            get
            {
                // The number becomes text with the plain ToString, not NumberFormat, so a cell
                // showing "1,234.50" returns "1234.5".
                return( DataValue.ToString() );
            }
            set
            {
                try
                {
                    // Parsing here uses the default number style of double.Parse, unlike the
                    // Currency style of the getter, so a currency symbol or parentheses fail; a
                    // null or unparsable string stores DefaultValue instead, which ChangeText then
                    // formats like any number.
                    this.dataValue = double.Parse( value );
                }
                catch 
                {
                    this.dataValue = DefaultValue;
                }
                // ChangeText runs on both paths, so Value is rewritten from dataValue whether or
                // not the string parsed.
                ChangeText();
            }
        }

        
        // ---------------------------
        //   コンストラクタ
        // ---------------------------
        public RNumTextBoxCell()
        {
            // 親のプロパティ設定
            ValueType = typeof(System.Object);

            // カスタムプロパティ設定
            IsEmptyPermit = false;
            // These values match the DefaultValue attributes declared on the properties above.
            IsMinus = false;
            DefaultValue = 0.00;
            IsValueVerify = true;
            MaxValue = 999.99d;
            MinValue = 0.00;
            NumberFormat = "#,##0.00";
        }


        // ---------------------------
        //   カスタムコントロールに属性を設定して、使う準備をするメソッド
        // ---------------------------
        public override void InitializeEditingControl(int rowIndex, Object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // ベース処理
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            
            // 拡張コントロール取得
            RNumTextBoxEditingControl editingControl = (RNumTextBoxEditingControl)this.DataGridView.EditingControl;
            // When the grid has no editing control, the cell is left unconfigured and not marked
            // dirty.
            if( editingControl == null ) { return; }

            // セルの値が変更されたことをDataGridViewに通知する
            editingControl.EditingControlDataGridView.NotifyCurrentCellDirty(true);

            // 列の属性が取得できなくなっていたら処理しない
            if( (RNumTextBoxColumn)this.OwningColumn == null ) { return; }

            // 拡張コントロールの属性を更新
            editingControl.IsEmptyPermit = IsEmptyPermit;
            // The editing control receives this cell's own settings, not the column's, so a cell
            // whose settings were changed separately keeps them while editing; DataValue is handed
            // over as parsed from the current text, with DefaultValue for empty or non-numeric
            // text.
            editingControl.IsMinus = IsMinus;
            editingControl.DefaultValue = DefaultValue;
            editingControl.IsValueVerify = IsValueVerify;
            editingControl.MaxValue = MaxValue;
            editingControl.MinValue = MinValue;
            editingControl.NumberFormat = NumberFormat;
            editingControl.DataValue = DataValue;
        }


        // ---------------------------
        //   カスタムセルの属性をコピーした、自身の複製を返すメソッド
        // ---------------------------
        public override object Clone()
        {
            // ベース処理
            RNumTextBoxCell clone = (RNumTextBoxCell)base.Clone();

            // カスタムプロパティ設定
            clone.IsEmptyPermit = IsEmptyPermit;
            // base.Clone does not know the custom properties, so each one is copied here; the grid
            // clones CellTemplate when it creates cells, which is how column settings reach new
            // rows.
            clone.IsMinus = IsMinus;
            clone.DefaultValue = DefaultValue;
            clone.IsValueVerify = IsValueVerify;
            clone.MaxValue = MaxValue;
            clone.MinValue = MinValue;
            clone.NumberFormat = NumberFormat;
            // The number is copied without ChangeText, so the clone keeps the content that
            // base.Clone copied, empty or not a number included.
            clone.dataValue = dataValue;

            return clone;
        }


        // ---------------------------
        //   テキスト更新メソッド
        // ---------------------------
        public void ChangeText()
        {

            // 入力値チェックを行わない
            if( !IsValueVerify )
            {
                // When verification is off, Value takes the assigned number as plain text, neither
                // clamped nor formatted.
                this.Value = dataValue.ToString();
                return;
            }

            // 範囲内に補正し、フォーマットしてセット
            try
            {
                // MinValue is tested first, and IsMinus is not read here, so negative numbers
                // survive only when MinValue is below zero; with the defaults, -5 becomes 0 and
                // shows "0.00", and 1234.5 becomes 999.99.
                if( dataValue < MinValue )
                {
                    dataValue = MinValue;
                }
                else if( dataValue > MaxValue )
                {
                    dataValue = MaxValue;
                }
                // NaN fails both comparisons and passes through unclamped; the catch below is
                // reached only if formatting with NumberFormat or assigning Value throws, and
                // dataValue keeps any clamped number either way.
                this.Value = dataValue.ToString( NumberFormat );
            }
            // 変換に失敗したら
            catch
            {
                // 空文字許可
                if( IsEmptyPermit )
                {
                    // This is the same empty text a new row starts with, so DataValue then reports
                    // DefaultValue.
                    this.Value = "";
                }
                // ダメならデフォルト値をフォーマットして代入
                else
                {
                    this.Value = DefaultValue.ToString( NumberFormat );
                }
            }
        }
    }
}
