/*
 * A QR object that belongs to an RObjTable batch-edit table. Two flags, table focus and table
 * select, decide the FocusColor that is drawn: focus takes precedence, then select, then the
 * selection color saved at construction. Setting IsLocked passes the lock to the parent table and
 * to every object it holds. Equality, hashing, Assign, SaveData and LoadData extend RObjQR with
 * the two flags and two colors, stored after RObjQR's data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Xml.Serialization;

using DalraNor.PrineRio.GraphPaper;

namespace DalraNor.PrineRio.GraphPaper
{
    /// <summary>
    /// QRオブジェクトのうち、一括編集用のクラス。
    /// </summary>
    public class RObjTableChildQR : RObjQR, IRObjTableChild, IEquatable<RObjTableChildQR>
    {

        /// <summary>
        /// Version is hidden with new, so a call through a RObjQR reference still returns "2.00".
        /// </summary>
        private const string version = "1.00";
        /// <summary>ファイルバージョンを返します
        /// </summary>
        public new string Version
        {
            get { return version; }
        }

        /// <summary>親となる一括編集テーブル
        /// </summary>
        private RObjTable parentTable;

        /// <summary>
        /// The backing fields are read and written directly by Equals, GetHashCode, SaveData and
        /// LoadData, which bypasses the color updates done by the property setters.
        /// </summary>
        private Boolean isDrawTableFocus;

        private Boolean isDrawTableSelect;

        /// <summary>オブジェクトがフォーカスを持っているか
        /// </summary>
        virtual public bool IsDrawTableFocus
        {
            get { return isDrawTableFocus; }

            set
            {
                isDrawTableFocus = value;

                // Focus wins over selection. With neither flag set, the color saved at
                // construction comes back.
                Color c;
                if (isDrawTableFocus) { c = this.tableFocusColor; }
                else if (isDrawTableSelect) { c = this.tableSelectColor; }
                else { c = this.selectColorBk; }

                FocusColor = c;
            }
        }

        /// <summary>オブジェクトが選択されているか
        /// </summary>
        virtual public bool IsDrawTableSelect
        {
            get { return isDrawTableSelect; }
            set
            {
                isDrawTableSelect = value;

                // Only the select flag is checked here.
                Color c;
                if (isDrawTableSelect) { c = this.tableSelectColor; }
                else { c = this.selectColorBk; }

                FocusColor = c;
            }
        }

        /// <summary>
        /// Holds SelectColor as it was at construction, so FocusColor can return to it.
        /// </summary>
        private Color selectColorBk;

        /// <summary>
        /// Default colors are RGB 255,0,0 for focus and 255,128,128 for selection.
        /// </summary>
        private Color tableFocusColor = Color.FromArgb(255, 0, 0);

        private Color tableSelectColor = Color.FromArgb(255, 128, 128);

        /// <summary>フォーカス選択中の色
        /// </summary>
        virtual public Color TableFocusColor
        {
            get { return tableFocusColor; }
            set { this.tableFocusColor = value; }
        }

        /// <summary>オブジェクト選択中の色
        /// </summary>
        virtual public Color TableSelectColor
        {
            get { return tableSelectColor; }
            set { this.tableSelectColor = value; }
        }

        /// <summary>ロック状態
        /// </summary>
        public override Boolean IsLocked
        {
            get { return base.IsLocked; }
            set
            {
                // The value goes to the parent table, and as IsChildLocked to each object in its
                // Objects. The getter reads base.IsLocked.
                this.parentTable.IsLocked = value;
                foreach (RObjBase obj in this.parentTable.Objects)
                {
                    obj.IsChildLocked = value;
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="p">RGraphPaperPanelクラスのインスタンス</param>
        /// <param name="t">親となる一括編集テーブル</param>
        public RObjTableChildQR(RGraphPaperPanel p, RObjTable t)
            : base(p)
        {
            // selectColorBk is captured before FocusColor is set, so it holds the panel's own
            // SelectColor.
            this.parentTable = t;
            this.selectColorBk = this.SelectColor;

            this.FocusColor = this.SelectColor;

            // Unlike a plain RObjQR, a table cell shows its four borders as solid lines.
            this.ObjName = "Q"; // バーコード
            this.LeftLine = EnumLineStyle.Solid;
            this.TopLine = EnumLineStyle.Solid;
            this.RightLine = EnumLineStyle.Solid;
            this.BottomLine = EnumLineStyle.Solid;
        }

        #region " オブジェクトの等価判定 "

        /// <summary>
        /// RObjTableChildQR型オブジェクトの等価判定です
        /// </summary>
        /// <param name="other">比較対象のRObjTableChildQR型オブジェクト</param>
        /// <returns>内容が等価であれば true</returns>
        public bool Equals(RObjTableChildQR other)
        {
            if (other == null) { return false; }
            if (!base.Equals(other)) { return false; }
            // RObjQR's Equals has already checked the type and the QR settings; this adds the two
            // flags and the two colors.
            if (other.IsDrawTableFocus.Equals(this.isDrawTableFocus) &&
                other.IsDrawTableSelect.Equals(this.isDrawTableSelect) &&
                other.TableFocusColor.Equals(this.tableFocusColor) &&
                other.TableSelectColor.Equals(this.tableSelectColor)) { return true; }
            return false;
        }

        /// <summary>
        /// Object型オブジェクトの等価判定です
        /// </summary>
        /// <param name="obj">比較対象のObject型オブジェクト</param>
        /// <returns>内容が等価であれば true</returns>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType()) { return false; }
            return Equals((RObjTableChildQR)obj);
        }

        #endregion

        /// <summary>
        /// 各要素のハッシュコードをXOR演算したものです
        /// </summary>
        /// <returns>Int32型のハッシュ値</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode() ^
                    isDrawTableFocus.GetHashCode() ^
                    isDrawTableSelect.GetHashCode() ^
                    tableFocusColor.GetHashCode() ^
                    tableSelectColor.GetHashCode();
        }

        /// <summary>
        /// このクラスの内容を他のRObjTableChildQR型オブジェクトへコピーします。
        /// </summary>
        /// <param name="obj">代入先のRObjTableChildQR型オブジェクト</param>
        public override void Assign(RObjBase obj)
        {
            base.Assign(obj);
            // The as cast lets a target that is not a table child receive the RObjQR fields only.
            // The properties are set rather than the fields, so the target's FocusColor is
            // recomputed.
            RObjTableChildQR o = obj as RObjTableChildQR;
            if (o != null)
            {
                o.IsDrawTableFocus = this.isDrawTableFocus;
                o.IsDrawTableSelect = this.isDrawTableSelect;
                o.TableFocusColor = this.tableFocusColor;
                o.TableSelectColor = this.tableSelectColor;
            }
        }

        /// <summary>
        /// このオブジェクトを構成するプロパティを配列に格納して返します。
        /// 返された配列をファイルに記録することで、オブジェクトを保存できます。
        /// </summary>
        /// <returns>保存対象のプロパティを格納したArrayList型配列</returns>
        public override ArrayList SaveData()
        {
            // These four values follow RObjQR's list, and LoadData reads them back in the same
            // order.
            ArrayList al = base.SaveData();
            al.Add(isDrawTableFocus);
            al.Add(isDrawTableSelect);
            al.Add(tableFocusColor);
            al.Add(tableSelectColor);
            return al;
        }

        /// <summary>
        /// このオブジェクトを構成するためのパラメータを配列から抽出し、プロパティへ格納して返します。
        /// </summary>
        /// <param name="filever">ファイルバージョン</param>
        /// <param name="al">プロパティを格納した配列</param>
        /// <returns>処理完了時点での配列の添え字</returns>
        public override Int32 LoadData(string filever, ArrayList al)
        {
            int i = base.LoadData(filever, al);
            // The fields are set directly, so FocusColor is not recomputed on load.
            isDrawTableFocus = (Boolean)al[i++];
            isDrawTableSelect = (Boolean)al[i++];
            tableFocusColor = (Color)al[i++];
            tableSelectColor = (Color)al[i++];
            return i;
        }
    }
}
