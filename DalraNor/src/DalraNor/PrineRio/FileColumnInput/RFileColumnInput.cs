/*
 * Hosts one column-selection panel inside the group box and switches between panel kinds as
 * InputType changes. Setting InputType either clears the existing panel when it is already the
 * requested kind, or disposes it and creates a new one, then docks the panel into grpFile. The
 * public properties forward reads and writes to the current panel through IFileColumnInput. While
 * no panel exists they return fixed defaults and ignore writes. Separator and column checks reach
 * only QR panels. No panel exists until InputType is first assigned, and a Barcode value reaches a
 * One panel only when InputType is set after it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DalraNor.PrineRio.FileColumnInput
{
    /// <summary>
    /// 列と整合性チェック方法の入力コントロールのマスタ
    /// </summary>
    public partial class RFileColumnInput : UserControl
    {
        private const string version = "1.00";
        /// <summary>
        /// コンポーネントのバージョン取得（プロパティのみ）
        /// </summary>
        public string Version { get { return version; } }

        /// <summary>
        /// バーコードタイプ
        /// </summary>
        protected REnum.EnumBarcode barcodeType = REnum.EnumBarcode.CODE39;
        /// <summary>
        /// バーコードタイプ
        /// </summary>
        public virtual REnum.EnumBarcode Barcode
        {
            get { return barcodeType; }
            // Only the field changes here; the live panel is not updated, so the value takes
            // effect at the next InputType assignment (and only for the One panel).
            set { barcodeType = value; }
        }

        #region 入力コントロール切り替え
        /// <summary>
        /// 入力コントロールのタイプ
        /// </summary>
        public enum EnumInputType
        {
            /// <summary>
            /// 単一列
            /// </summary>
            One,
            /// <summary>
            /// Medical128
            /// </summary>
            Medical128,
            /// <summary>
            /// GS1-128&RSS
            /// </summary>
            GS1DataBar,
            /// <summary>
            /// QR
            /// </summary>
            QR,
            /// <summary>
            /// YuBar
            /// </summary>
            YuBar,
        }

        #region アクティブコントロール
        /// <summary>
        /// 現在のコントロール
        /// </summary>
        private Control actCtrl = null;
        #endregion
        #region 入力コントロールタイプ
        /// <summary>
        /// 入力コントロールのタイプ
        /// </summary>
        private EnumInputType inputType = EnumInputType.One;
        /// <summary>
        /// 入力コントロールのタイププロパティ
        /// </summary>
        public virtual EnumInputType InputType
        {
            get { return inputType; }
            set
            {
                // Assigning the same type again still runs DispControl, which keeps the panel but
                // resets its inputs through ClearData.
                inputType = value;
                DispControl();
            }
        }
        /// <summary>
        /// 入力コントロールの表示処理
        /// </summary>
        private void DispControl()
        {
            // Each case reuses a panel of the same class after ClearData, or releases the old
            // panel before creating the new one, so only one panel is held in actCtrl at a time.
            switch (inputType)
            {
                case EnumInputType.One:
                    if (actCtrl is RFileColumnInputOne)
                    {
                        ((RFileColumnInputOne)actCtrl).ClearData();
                    }
                    else
                    {
                        DisposeActCtrl();
                        actCtrl = new RFileColumnInputOne();
                    }
                    ((IFileColumnInput)actCtrl).Barcode = barcodeType;
                    // Only the One panel receives the barcode type; it uses it to decide whether
                    // the start/stop checkbox is shown.
                    break;
                case EnumInputType.Medical128:
                    if (actCtrl is RFileColumnInputMedical128)
                    {
                        ((RFileColumnInputMedical128)actCtrl).ClearData();
                    }
                    else
                    {
                        DisposeActCtrl();
                        actCtrl = new RFileColumnInputMedical128();
                    }
                    break;
                case EnumInputType.GS1DataBar:
                    if (actCtrl is RFileColumnInputGS1DataBar)
                    {
                        ((RFileColumnInputGS1DataBar)actCtrl).ClearData();
                    }
                    else
                    {
                        DisposeActCtrl();
                        actCtrl = new RFileColumnInputGS1DataBar();
                    }
                    break;
                case EnumInputType.QR:
                    if (actCtrl is RFileColumnInputQR)
                    {
                        ((RFileColumnInputQR)actCtrl).ClearData();
                    }
                    else
                    {
                        DisposeActCtrl();
                        actCtrl = new RFileColumnInputQR();
                    }
                    break;
                case EnumInputType.YuBar:
                    if (actCtrl is RFileColumnInputYuBar)
                    {
                        ((RFileColumnInputYuBar)actCtrl).ClearData();
                    }
                    else
                    {
                        DisposeActCtrl();
                        actCtrl = new RFileColumnInputYuBar();
                    }
                    break;
                default:
                    // Reached only for a value outside the declared enum members, for example a
                    // cast integer; inputType has already been stored by the setter at that point.
                    throw new Exception("RFileColumnInput.InputType:未対応のタイプ[" + inputType.ToString() + "]");
            }
            // Docking fills the group box, so the panel resizes with this control.
            grpFile.Controls.Add(actCtrl);
            actCtrl.Dock = DockStyle.Fill;
        }
        #endregion

        #endregion

        #region 各入力コントロールのプロパティ
        #region 基本情報
        /// <summary>
        /// 全データがファイルにあるか
        /// </summary>
        public virtual bool IsFullData
        {
            get
            {
                // With no panel yet, the getter reports false and the setter below drops the
                // value.
                if (actCtrl == null) return false;
                return ((IFileColumnInput)actCtrl).IsFullData;
            }
            set
            {
                if (actCtrl == null) return;
                ((IFileColumnInput)actCtrl).IsFullData = value;
            }
        }
        /// <summary>
        /// アプリケーション識別子
        /// </summary>
        public virtual string[] AI
        {
            get
            {
                // Default when no panel exists: a one-element array holding an empty string,
                // matching what the One panel's GetAI returns.
                string[] ret = new string[1] { "" };
                if (actCtrl == null) return (string[])ret.Clone();
                // Returns a copy of the panel's array, so a caller changing elements does not
                // change the panel's array.
                return (string[])((IFileColumnInput)actCtrl).GetAI().Clone();
            }
            set
            {
                if (actCtrl == null) return;
                ((IFileColumnInput)actCtrl).SetAI(value);
            }
        }
        #region セパレータ
        /// <summary>
        /// セパレータ
        /// </summary>
        public virtual int Separator
        {
            get
            {
                // Non-QR panels have no separator, so they read as 0 and writes are discarded.
                if (actCtrl == null) return 0;
                if (actCtrl is RFileColumnInputQR)
                {
                    return ((RFileColumnInputQR)actCtrl).Separator;
                }
                return 0;
            }
            set
            {
                if (actCtrl == null) return;
                if (actCtrl is RFileColumnInputQR)
                {
                    ((RFileColumnInputQR)actCtrl).Separator = value;
                }
            }
        }
        /// <summary>
        /// 各列のチェック状態
        /// </summary>
        public virtual bool[] ColumnCheck
        {
            get
            {
                // A new bool array holds false, so the default is a single unchecked column.
                bool[] ret = new bool[1];
                if (actCtrl == null) return (bool[])ret.Clone();
                // Only QR panels keep per-column check states; for every other panel kind the
                // default array is returned.
                if (actCtrl is RFileColumnInputQR)
                {
                    return (bool[])((RFileColumnInputQR)actCtrl).GetColumnChecks().Clone();
                }
                return (bool[])ret.Clone();
            }
            set
            {
                if (actCtrl == null) return;
                if (actCtrl is RFileColumnInputQR)
                {
                    ((RFileColumnInputQR)actCtrl).SetColumnChecks(value);
                }
            }
        }
        #endregion
        /// <summary>
        /// 列配列
        /// </summary>
        public virtual int[] Column
        {
            get
            {
                // Default column number is 1, the same starting value the One panel puts in its
                // column box.
                int[] ret = new int[] { 1 };
                if (actCtrl == null) return (int[])ret.Clone();
                // For the One panel this is always a one-element array holding its column box
                // value.
                return (int[])((IFileColumnInput)actCtrl).GetColumns().Clone();
            }
            set
            {
                if (actCtrl == null) return;
                ((IFileColumnInput)actCtrl).SetColumns(value);
            }
        }
        /// <summary>
        /// スタート・ストップコード
        /// </summary>
        public virtual bool IsSSInData
        {
            get
            {
                if (actCtrl == null) return false;
                // Reads whether the panel's start/stop checkbox is ticked; writes go to the same
                // checkbox.
                return ((IFileColumnInput)actCtrl).GetCheckSS();
            }
            set
            {
                if (actCtrl == null) return;
                ((IFileColumnInput)actCtrl).SetCheckSS(value);
            }
        }
        #endregion
        #endregion

        #region Constructor
        public RFileColumnInput()
        {
            // Only the group box is built here; no panel is created until InputType is assigned.
            InitializeComponent();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// リソースを解放する
        /// </summary>
        protected void _Dispose(bool disposing)
        {
            //管理リソースだけの解放
            if (disposing)
            {
                //フォーマットコントロールの終了
                DisposeActCtrl();
            }
        }

        /// <summary>
        /// 現在のフォーマットコントロールの解放処理
        /// </summary>
        private void DisposeActCtrl()
        {
            if (actCtrl != null)
            {
                // Hidden before disposal so it disappears from the group box at once.
                actCtrl.Visible = false;
                actCtrl.Dispose();
                // Cleared so later calls see no panel and DispControl creates a fresh one.
                actCtrl = null;
            }
        }
        #endregion

        public void SetDispData(List<string> list, string separator)
        {
            // Sample lines are passed to the current panel together with the separator used to
            // split them; with no panel the call does nothing.
            if (actCtrl == null) return;
            ((IFileColumnInput)actCtrl).SetDispData(list, separator);
        }

        #region フォームが破棄処理毎に呼び出されます。
        /// <summary>
        /// フォームが破棄処理毎に呼び出されます。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The panel is released only on this branch, which requires both disposing and a
                // non-null components container.
                _Dispose(disposing);
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
