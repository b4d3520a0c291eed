/*
 * Implements a table object that keeps a grid of child cells (text, barcode or QR) in one list,
 * plus a separate list of selected cells and one active cell. Mouse handlers send down, move and
 * up events on to the cells. On mouse-down, grabbing a cell edge sorts cells into four shared
 * groups (right-edge movers and their right neighbours, bottom-edge movers and their lower
 * neighbours) and sets drag limits. Mouse-move then applies offsets or a proportional scale, and
 * mouse-up snaps to the grid and realigns neighbours and the table's outer size. A right-click
 * menu merges, splits or converts the selected cells, and two events report the selected cells
 * with the active cell's size in mm.
 */
#region using 宣言

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CustomClass;

#endregion

namespace DalraNor.PrineRio.GraphPaper
{
    /// <summary>
    /// 表オブジェクト
    /// </summary>
    public class RObjTable : RObjBase, IDisposable, IEquatable<RObjTable>
    {
        #region 表示する文字列

        /// <summary>
        /// ERR001 serves both as the Separate menu item's text and as the caption of the message
        /// box CalcSeparateSize shows; ERR002 is that message's body.
        /// </summary>
        private const string ERR001 = "分割";
        private const string ERR002 = "これ以上分割できないセルが含まれています。";

        #endregion

        #region 内部変数

        /// <summary>
        /// Lets Dispose(bool) release the cells and menu only once; it is set to true on every
        /// call, including the finalizer's.
        /// </summary>
        private bool isDisposed = false;    // Dispose メソッドが呼び出されたかどうか
        /// <summary>
        /// Grid dimensions taken from the constructor; only NewObjects reads them, so merging and
        /// splitting change the cells without updating these counts.
        /// </summary>
        private int colCount = 1;
        private int rowCount = 1;
        /// <summary>
        /// Set only by ObjectMouseDownRightBottomResize (Shift held, grabbed cell has no right or
        /// lower neighbour). It switches ObjectMouseMove to proportional whole-table scaling and
        /// AdjustSizeOfAdjoiningObject to ratio-based bounds; mouse-down, mouse-up and the
        /// SelectObjects resize methods reset it.
        /// </summary>
        private bool isAllResize = false;
        /// <summary>
        /// resizeObjs1 holds cells whose right edge moves with the drag; resizeObjs2 holds their
        /// right neighbours, whose left edge moves by the same amount. resizeObjs3 and resizeObjs4
        /// are the same pair for bottom edges. A gesture fills them and mouse-up clears them.
        /// </summary>
        private ArrayList resizeObjs1 = new ArrayList();
        private ArrayList resizeObjs2 = new ArrayList();
        private ArrayList resizeObjs3 = new ArrayList();
        private ArrayList resizeObjs4 = new ArrayList();
        /// <summary>
        /// Selected cells in the order they were selected; each entry is also in objects, and
        /// SelectObject/UnselectObject keep the cells' IsDrawTableSelect flags matching membership.
        /// </summary>
        private ArrayList selectObjects = new ArrayList();
        /// <summary>
        /// All child cells in creation order; replacements from merge, split and conversion are
        /// appended at the end. Index 0 seeds several scans, so the code relies on the table having
        /// at least one cell.
        /// </summary>
        private ArrayList objects = new ArrayList();
        /// <summary>
        /// In edge-drag mode minResize is the most negative offset and maxResize the largest
        /// positive offset, in dots or, for the SelectObjects resize methods, in mm. A max of -1
        /// means no neighbour limits the drag; in whole-table mode minResize holds the smallest
        /// scale ratios instead.
        /// </summary>
        private SizeF minResize;
        private SizeF maxResize;
        /// <summary>
        /// isDispSeparate is true while the split-count dialog is open. A mouse-down on the table
        /// sets isStopDispSeparate so the dialog's polling loop gives up.
        /// </summary>
        private bool isDispSeparate = false;
        private bool isStopDispSeparate = false;
        /// <summary>
        /// Right-click menu built in the constructor and disposed with the table.
        /// </summary>
        private ContextMenu menu;
        /// <summary>
        /// Holds the kind passed to the constructor or LoadData, or the target of the last barcode
        /// or QR conversion.
        /// </summary>
        private EnumObjectKind changeKind;
        /// <summary>
        /// Set by each mouse-move that passes the focus and lock checks and cleared on mouse-down
        /// and mouse-up, so a click without movement skips the neighbour adjustment in
        /// ObjectMouseUp.
        /// </summary>
        private bool moveFlag = false;

        #endregion

        #region イベント宣言

        /// <summary>
        /// メニュー項目
        /// </summary>
        public enum MenuIndex
        {
            /// <summary>結合</summary>
            Marge = 0,
            /// <summary>分割</summary>
            Separate,
            /// <summary>バーコードへ変換</summary>
            Barcode,
            /// <summary>テキストへ変換</summary>
            Text,
        }

        /// <summary>
        /// オブジェクトサイズ変更デリゲート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="cells"></param>
        /// <param name="size"></param>
        public delegate void TableCellResizeObjectsEventHandler(object sender, object[] cells, SizeF size);
        /// <summary>
        /// オブジェクトサイズ変更時イベント
        /// </summary>
        public event TableCellResizeObjectsEventHandler TableCellResizeObjects;
        /// <summary>
        /// オブジェクトサイズ変更時イベント
        /// </summary>
        /// <param name="cells"></param>
        /// <param name="size"></param>
        protected virtual void OnTableCellResizeObjects(object[] cells, SizeF size)
        {
            // Raised only when something is subscribed; handlers get the table as sender, the
            // selected cells and the active cell's size in mm, as supplied by the callers.
            if (TableCellResizeObjects != null)
            {
                TableCellResizeObjects(this, cells, size);
            }
        }

        /// <summary>
        /// オブジェクト選択変更デリゲート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="cells"></param>
        /// <param name="size"></param>
        public delegate void TableCellSelectChangeEventHandler(object sender, object[] cells, SizeF size);
        /// <summary>
        /// オブジェクト選択変更時イベント
        /// </summary>
        public event TableCellSelectChangeEventHandler TableCellSelectChange;
        /// <summary>
        /// オブジェクト選択変更時イベント
        /// </summary>
        /// <param name="cells"></param>
        /// <param name="size"></param>
        protected virtual void OnTableCellSelectChange(object[] cells, SizeF size)
        {
            if (TableCellSelectChange != null)
            {
                TableCellSelectChange(this, cells, size);
            }
        }

        #endregion

        #region using sender が "ContextMenu" の場合

        /// <summary>
        /// Replaces all selected cells with one cell of the active cell's kind that covers their
        /// bounding box; the menu item is enabled only when CanMarge accepts the selection.
        /// </summary>
        private void MargeItem_Click(object sender, EventArgs e)
        {
            #region 結合

            // The new cell is created in this table and handed to the active cell's Assign, the
            // same direction this class's own Assign override uses (filling the passed object from
            // the source).
            RObjBase addObj = CreateChildObject(activeObject.Kind, this.Parent, this);
            activeObject.Assign(addObj);
            addObj.IsDrawFocus = true;
            ((IRObjTableChild)addObj).IsDrawTableSelect = false;
            // X and Y start at the table's full width and height so any cell's left and top is
            // smaller. Width and Height start at 0 and end up holding the largest Right and Bottom
            // edges, not extents. Example: cells spanning 0–10 and 10–25 mm give X 0 and Width 25,
            // so the merged width is 25 − 0 = 25.
            RectangleF maxRect = new RectangleF(
                (float)this.MMWidth,
                (float)this.MMHeight,
                0f, 0f);

            foreach (RObjBase obj in this.selectObjects)
            {
                if (obj.MMRectangle.Left < maxRect.Left)
                {
                    maxRect.X = obj.MMRectangle.Left;
                }
                if (obj.MMRectangle.Right > maxRect.Width)
                {
                    maxRect.Width = obj.MMRectangle.Right;
                }
                if (obj.MMRectangle.Top < maxRect.Top)
                {
                    maxRect.Y = obj.MMRectangle.Top;
                }
                if (obj.MMRectangle.Bottom > maxRect.Height)
                {
                    maxRect.Height = obj.MMRectangle.Bottom;
                }
                // Each merged-away cell is dropped from objects and disposed inside the loop; the
                // selection list is cleared only after the loop because the foreach is enumerating
                // it.
                this.objects.Remove(obj);
                obj.Dispose();
            }
            this.selectObjects.Clear();
            addObj.MMLeft = maxRect.Left;
            addObj.MMTop = maxRect.Top;
            addObj.MMWidth = maxRect.Width - maxRect.Left;
            addObj.MMHeight = maxRect.Height - maxRect.Top;

            // The merged cell is appended at the end of objects and becomes the only selected cell
            // and the active cell.
            this.objects.Add(addObj);
            this.SelectObject(addObj, false);

            this.Parent.Refresh();

            #endregion
        }

        /// <summary>
        /// Splits every selected cell into the grid size chosen in the dialog. Each original cell
        /// is kept and shrunk to be the top-left part, and copies fill the other positions.
        /// </summary>
        private void SeparateItem_Click(object sender, EventArgs e)
        {
            #region 分割

            Size cellNum;
			// ダイアログで分割数取得
            if (!ShowTableSeparateNum(out cellNum))
            {
                return;
            }

            // 構成サイズ計算
            List<double> widths;
            List<double> heights;
            List<double> addw;
            List<double> addh;
            // Sizes for every selected cell are computed before any cell is touched, so one cell
            // too small to split aborts the whole operation with no partial change.
            if (!CalcSeparateSize(cellNum, out widths, out heights, out addw, out addh))
            {
                return;
            }

            List<RObjBase> addObjs = new List<RObjBase>();

            // 選択オブジェクトの分割処理
            for (int i = 0; i < this.selectObjects.Count; i++)
            {
                // i indexes selectObjects and the four size lists in the same order, because
                // CalcSeparateSize filled them by walking the same selection.
                RObjBase obj = (RObjBase)this.selectObjects[i];

                // The original cell keeps its position and becomes the first part at the base
                // size; rounding leftovers go only to the last column and row.
                obj.SetMMSize(widths[i], heights[i]);

                double width;
                double height;
                double x = obj.MMLeft;
                // Columns are the outer loop and rows the inner one, and each step advances by the
                // base size. Example: a 10 mm cell split into 3 gives base width 3.33 and a
                // leftover of about 0.01, so the parts start at 0, 3.33 and 6.66 with widths 3.33,
                // 3.33 and 3.34.
                for (int x2 = 1; x2 <= cellNum.Width; x2++)
                {
                    double y = obj.MMTop;
                    for (int y2 = 1; y2 <= cellNum.Height; y2++)
                    {
                        // Position (1,1) is the original cell resized above, so no copy is made
                        // there.
                        if (!(x2 == 1 && y2 == 1))
                        {
                            width = widths[i];
                            height = heights[i];
                            if (x2 == cellNum.Width)
                            {
                                width = width + addw[i];
                            }
                            if (y2 == cellNum.Height)
                            {
                                height = height + addh[i];
                            }

                            // CopyChildObject adds the copy to objects but not to the selection;
                            // that happens after all cells are split.
                            addObjs.Add(CopyChildObject(obj, x, y, width, height));
                        }
                        y = y + heights[i];
                    }
                    x = x + widths[i];
                }
            }

            // New parts are added to the existing selection, so the originals stay selected and
            // the last part created becomes the active cell.
            for (int i = 0; i < addObjs.Count; i++)
            {
                SelectObject(addObjs[i], true);
            }

            this.Parent.Refresh();

            #endregion
        }

        /// <summary>
        /// Replaces each selected cell that is not already a barcode with a barcode cell of the
        /// same position, size and rate, then disposes the old cell.
        /// </summary>
        private void ToBarcode_Click(object sender, EventArgs e)
        {
            #region バーコードへ変換

            ArrayList temp;
            // The loop changes selectObjects, so it runs over a snapshot and rebuilds the
            // selection as it goes.
            temp = new ArrayList(this.selectObjects);
            this.selectObjects.Clear();

            foreach (RObjBase obj in temp)
            {
                // Cells that are already barcodes are kept and put back into the selection
                // unchanged.
                if (obj.Kind == EnumObjectKind.Barcode)
                {
                    this.selectObjects.Add(obj);
                    continue;
                }
                this.changeKind = EnumObjectKind.Barcode;
                // AddRObject appends the replacement at the end of objects with the table's border
                // color. AssignShape then gives it the old cell's shape settings, so each
                // non-barcode cell must be an RObjShape.
                RObjBase addObject = this.AddRObject(EnumObjectKind.Barcode, obj.MMLeft, obj.MMTop);
                addObject.MMWidth = obj.MMWidth;
                addObject.MMHeight = obj.MMHeight;
                addObject.Rate = obj.Rate;
                addObject.IsDrawFocus = true;
                ((RObjShape)obj).AssignShape(addObject);
                // Each call replaces the whole selection. After the loop the selection holds the
                // last converted cell plus any already-barcode cells that came after it in the
                // snapshot.
                this.SelectObject(addObject, false);

                this.objects.Remove(obj);
                obj.Dispose();
            }
            this.Parent.Refresh();

            #endregion
        }

        /// <summary>
        /// Same flow as the barcode conversion, targeting QR cells and recording QR as changeKind.
        /// </summary>
        private void ToQRCode_Click(object sender, EventArgs e)
        {
            #region ＱＲコードへ変換

            ArrayList temp;
            temp = new ArrayList(this.selectObjects);
            this.selectObjects.Clear();

            foreach (RObjBase obj in temp)
            {
                if (obj.Kind == EnumObjectKind.QR)
                {
                    this.selectObjects.Add(obj);
                    continue;
                }
                this.changeKind = EnumObjectKind.QR;
                RObjBase addObject = this.AddRObject(EnumObjectKind.QR, obj.MMLeft, obj.MMTop);
                addObject.MMWidth = obj.MMWidth;
                addObject.MMHeight = obj.MMHeight;
                addObject.Rate = obj.Rate;
                addObject.IsDrawFocus = true;
                ((RObjShape)obj).AssignShape(addObject);
                this.SelectObject(addObject, false);

                this.objects.Remove(obj);
                obj.Dispose();
            }
            this.Parent.Refresh();

            #endregion
        }

        /// <summary>
        /// Same flow as the barcode conversion, targeting text cells.
        /// </summary>
        private void ToText_Click(object sender, EventArgs e)
        {
            #region テキストへ変換

            ArrayList temp;
            temp = new ArrayList(this.selectObjects);
            this.selectObjects.Clear();

            foreach (RObjBase obj in temp)
            {
                if (obj.Kind == EnumObjectKind.Text)
                {
                    this.selectObjects.Add(obj);
                    continue;
                }
                RObjBase addObject = this.AddRObject(EnumObjectKind.Text, obj.MMLeft, obj.MMTop);
                addObject.MMWidth = obj.MMWidth;
                addObject.MMHeight = obj.MMHeight;
                addObject.Rate = obj.Rate;
                addObject.IsDrawFocus = true;
                ((RObjShape)obj).AssignShape(addObject);
                this.SelectObject(addObject, false);

                this.objects.Remove(obj);
                obj.Dispose();
            }
            this.Parent.Refresh();

            #endregion
        }

        #endregion

        #region Property

        /// <summary>
        /// バージョン
        /// </summary>
        [System.ComponentModel.Category("その他")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("バージョン情報")]
        [System.ComponentModel.DisplayName("バージョン")]
        [System.ComponentModel.ReadOnly(true)]
        public string Version
        {
            get { return version; }
        }
        private const string version = "2.01";

        /// <summary>
        /// オブジェクトID
        /// </summary>
        [System.ComponentModel.Category("その他")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("ID情報")]
        [System.ComponentModel.DisplayName("オブジェクトID")]
        [System.ComponentModel.ReadOnly(true)]
        public override int Id
        {
            get { return base.Id; }
            set { base.Id = value; }
        }

        /// <summary>
        /// プロパティの種類名
        /// </summary>
        [System.ComponentModel.Category("その他")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("選択中のオブジェクトの種類")]
        [System.ComponentModel.DisplayName("オブジェクトの種類")]
        [System.ComponentModel.ReadOnly(true)]
        public override string KindName
        {
            get { return "表"; }
        }

        /// <summary>
        /// ロック状態
        /// </summary>
        [System.ComponentModel.Category("表操作")]
        [System.ComponentModel.Description("オブジェクトの動作状態")]
        [System.ComponentModel.DisplayName("ロック状態")]
        public override bool IsLocked
        {
            get { return base.IsLocked; }
            set
            {
                // Pushes the lock state to every cell through IsChildLocked. MMTableWidth,
                // MMTableHeight, ObjectMouseMove and IsDispConTextMenu check the table's own
                // IsLocked.
                base.IsLocked = value;
                foreach (RObjBase obj in this.objects)
                {
                    obj.IsChildLocked = value;
                }
            }
        }

        /// <summary>
        /// 表オブジェクトの幅
        /// </summary>
        [System.ComponentModel.Category("表生成")]
        [System.ComponentModel.Description("表全体の幅(mm)を表します。")]
        [System.ComponentModel.DisplayName("表幅")]
        public virtual double MMTableWidth
        {
            get { return this.MMWidth; }
            // Ignored while locked, and when the value equals the current width, so nothing is
            // rescaled or repainted.
            set
            {
                if (this.IsLocked)
                {
                    return;
                }
                // 再設定の必要が有る場合は、全セルのサイズ変更
                if (!value.Equals(this.MMWidth))
                {
                    // 実寸位置の再計算
                    this.SetDispRect();
                    // Fresh DispRect snapshots are taken before the width changes, so the scale
                    // ratio below is measured against the layout as it was.
                    foreach (RObjBase obj in this.objects)
                    {
                        obj.SetDispRect();
                    }

                    // 横引き伸ばしできる最小サイズを取得
                    this.minResize = CalcMinResize();

                    // 表本体の横サイズを移動
                    this.MMWidth = value;
                    // With MousePoint set to the DispRect size and (Width, Height) passed as the
                    // pointer, the drag delta is Width − DispRect.Width, so rateX reduces to Width
                    // / DispRect.Width. Example: 200 to 300 dots scales every cell by 1.5, while
                    // rateY stays 1 when the height is unchanged.
                    this.MousePoint = new Point(this.DispRect.Width, this.DispRect.Height);
                    // 全セルに移動を通知
                    if (!this.ObjectMouseMoveAllResize(new Point(this.Width, this.Height)))
                    {
                        this.MMWidth = value;
                    }

                    // Finds the cell whose display right edge is furthest right, starting from the
                    // first cell.
                    RObjBase last = (RObjBase)this.objects[0];
                    foreach (RObjBase obj in objects)
                    {
                        if (last.DispRect.Right < obj.DispRect.Right)
                        {
                            last = obj;
                        }
                    }
                    // Cells on that outer right edge are stretched to end exactly at the table
                    // width, so per-cell rounding leaves no gap at the border.
                    foreach (RObjBase obj in this.objects)
                    {
                        // 右に隣接しないセルが全部が再描画対象
                        if (obj.DispRect.Right == last.DispRect.Right)
                        {
                            obj.MMWidth = this.MMWidth - obj.MMLeft;
                        }
                    }

                    this.Parent.Refresh();
                }
            }
        }

        /// <summary>
        /// 表オブジェクトの高さ
        /// </summary>
        [System.ComponentModel.Category("表生成")]
        [System.ComponentModel.Description("表全体の高さ(mm)を表します。")]
        [System.ComponentModel.DisplayName("表高さ")]
        public virtual double MMTableHeight
        {
            get { return this.MMHeight; }
            set
            {
                // Mirror of MMTableWidth for the vertical direction: ignored while locked or when
                // the value is unchanged.
                if (this.IsLocked)
                {
                    return;
                }
                if (!value.Equals(this.MMHeight))
                {
                    // 実寸位置の再計算
                    this.SetDispRect();
                    foreach (RObjBase obj in this.objects)
                    {
                        obj.SetDispRect();
                    }

                    // 横引き伸ばしできる最小サイズを取得
                    this.minResize = CalcMinResize();

                    // 表本体の高さを移動
                    this.MMHeight = value;
                    // The same drag trick as the width setter: rateY becomes Height /
                    // DispRect.Height, and rateX stays 1 when the width is unchanged.
                    this.MousePoint = new Point(this.DispRect.Width, this.DispRect.Height);
                    // 全セルに移動を通知
                    if (!this.ObjectMouseMoveAllResize(new Point(this.Width, this.Height)))
                    {
                        this.MMHeight = value;
                    }

                    // Finds the cell reaching furthest down, then snaps every cell on that bottom
                    // edge to end at the table height.
                    RObjBase last = (RObjBase)this.objects[0];
                    foreach (RObjBase obj in objects)
                    {
                        if (last.DispRect.Bottom < obj.DispRect.Bottom)
                        {
                            last = obj;
                        }
                    }
                    foreach (RObjBase obj in this.objects)
                    {
                        // 下に隣接しないセルが全部が再描画対象
                        if (obj.DispRect.Bottom == last.DispRect.Bottom)
                        {
                            obj.MMHeight = this.MMHeight - obj.MMTop;
                        }
                    }

                    this.Parent.Refresh();
                }
            }
        }

        /// <summary>
        /// 選択オブジェクト
        /// </summary>
        public virtual ArrayList SelectObjects
        {
            // Returns the live selection list, not a copy.
            get { return this.selectObjects; }
        }

        /// <summary>
        /// 現在の選択セル
        /// </summary>
        public virtual RObjBase ActiveObject
        {
            get { return this.activeObject; }
        }
        /// <summary>
        /// The cell that carries the focus mark and supplies GetDispSize. It is the most recently
        /// selected cell and is null only after SetSelectObject(null) or before the first cell is
        /// selected.
        /// </summary>
        private RObjBase activeObject = null;

        /// <summary>
        /// 子オブジェクトコレクション
        /// </summary>
        public virtual ArrayList Objects
        {
            get { return this.objects; }
            // The setter stores a new ArrayList built from the value, while the getter returns the
            // live list that Assign and callers add cells to.
            set { this.objects = new ArrayList(value); }
        }

        /// <summary>
        /// アクティブインデックス
        /// </summary>
        public virtual int ActiveIndex
        {
            // Position of the active cell in objects, or -1 when there is none.
            get { return (this.activeObject == null ? -1 : this.objects.IndexOf(this.activeObject)); }
        }

        /// <summary>
        /// 倍率
        /// </summary>
        [System.ComponentModel.Category("その他")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("選択中のオブジェクトの倍率")]
        [System.ComponentModel.DisplayName("オブジェクト倍率")]
        [System.ComponentModel.ReadOnly(true)]
        public override int Rate
        {
            get
            {
                return base.Rate;
            }
            set
            {
                // Sets the table's rate and then every cell's rate, so cells always share the
                // table's magnification.
                base.Rate = value;
                foreach (RObjBase obj in objects)
                {
                    obj.Rate = value;
                }
            }
        }

        /// <summary>
        /// 編集開始ポイント表示状態
        /// </summary>
        [System.ComponentModel.Category("その他")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("オブジェクトの編集開始ポイントの表示状態")]
        [System.ComponentModel.DisplayName("編集開始表示")]
        public override bool IsDrawFocus
        {
            get
            {
                return base.IsDrawFocus;
            }
            set
            {
                // Pushes the focus-display state to every cell; LoadData assigns this property to
                // itself to apply the loaded table value to freshly loaded cells.
                base.IsDrawFocus = value;
                foreach (RObjBase obj in objects)
                {
                    obj.IsDrawFocus = value;
                }
            }
        }

        /// <summary>
        /// 選択状態
        /// </summary>
        [System.ComponentModel.Category("その他")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("オブジェクトの選択を表す選択枠の表示状態")]
        [System.ComponentModel.DisplayName("選択状態")]
        public override bool IsDrawSelect
        {
            get
            {
                return base.IsDrawSelect;
            }
            set
            {
                // Pushes the selection-frame display state to every cell, in the same way as
                // IsDrawFocus.
                base.IsDrawSelect = value;
                foreach (RObjBase obj in objects)
                {
                    obj.IsDrawSelect = value;
                }
            }
        }
        #endregion

        #region 方向Enum

        /// <summary>
        /// 方向 Enum
        /// </summary>
        public enum Direction
        {
            /// <summary>
            /// 左右
            /// </summary>
            Horizontal = 0,

            /// <summary>
            /// 上下
            /// </summary>
            Vertical,
        }

        #endregion

        #region "Main"

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="p">親画面</param>
        /// <param name="count">列数、行数</param>
        /// <param name="size">セルのサイズ</param>
        /// <param name="line">線の太さ</param>
        /// <param name="kind">オブジェクトの種類</param>
        /// <exception cref="System.Exception">列数、行数の指定がマイナスの場合</exception>
        public RObjTable(RGraphPaperPanel p, Point count, SizeF size, double line, EnumObjectKind kind)
            : base(p)
        {
            // A count of zero or below in either direction throws before any menu or cell is
            // built.
            if (count.X <= 0 || count.Y <= 0)
            {
                throw new System.Exception("テーブルオブジェクトの行列数にゼロ以下は指定できません。");
            }

            // 右クリックメニュー
            this.menu = new ContextMenu();
            // Items are created before being added so they can be wired after AddRange.
            MenuItem itemMarge = new MenuItem();
            MenuItem itemSeparate = new MenuItem();
            MenuItem itemBarText = new MenuItem();
            MenuItem itemExBarText = new MenuItem();
            MenuItem itemTextText = new MenuItem();
            // The Ex kind gets five items (both QR and barcode conversion); every other kind gets
            // four.
            if (kind == EnumObjectKind.Ex)
            {
                this.menu.MenuItems.AddRange(
                    new MenuItem[] { 
						itemMarge, 
						itemSeparate, 
						itemBarText, 
						itemExBarText,
						itemTextText 
					});
            }
            else
            {
                this.menu.MenuItems.AddRange(
                    new MenuItem[] { 
						itemMarge, 
						itemSeparate, 
						itemBarText, 
						itemTextText 
					});
            }

            // Indexes follow MenuIndex; ObjectMouseDown reads MenuItems[(int)MenuIndex.Marge] to
            // enable merging only when CanMarge allows it.
            itemMarge.Index = (int)MenuIndex.Marge;
            itemMarge.Text = "結合";
            itemMarge.Click += new EventHandler(this.MargeItem_Click);

            itemSeparate.Index = (int)MenuIndex.Separate;
            itemSeparate.Text = ERR001;
            itemSeparate.Click += new EventHandler(this.SeparateItem_Click);

            // Both conversion items take the Barcode index. For Ex, the first converts to QR and
            // the second to barcode; QR and Barcode kinds get one matching item; any other kind
            // leaves itemBarText with no text and no Click handler.
            itemBarText.Index = (int)MenuIndex.Barcode;
            itemExBarText.Index = (int)MenuIndex.Barcode;
            if (kind == EnumObjectKind.Ex)
            {
                itemBarText.Text = "QRコードへ変換";
                itemBarText.Click += new EventHandler(this.ToQRCode_Click);
                itemExBarText.Text = "バーコードへ変換";
                itemExBarText.Click += new EventHandler(this.ToBarcode_Click);
            }
            else if (kind == EnumObjectKind.QR)
            {
                itemBarText.Text = "QRコードへ変換";
                itemBarText.Click += new EventHandler(this.ToQRCode_Click);
            }
            else if (kind == EnumObjectKind.Barcode)
            {
                itemBarText.Text = "バーコードへ変換";
                itemBarText.Click += new EventHandler(this.ToBarcode_Click);
            }
            itemTextText.Index = (int)MenuIndex.Text;
            itemTextText.Text = "テキストへ変換";
            itemTextText.Click += new EventHandler(ToText_Click);

            // The table object itself always reports Table as its kind; the given kind is kept in
            // changeKind.
            this.Kind = EnumObjectKind.Table;
            this.changeKind = kind;
            this.BorderColor = Color.Green;

            this.colCount = count.X;
            this.rowCount = count.Y;

            // The counts must be set before NewObjects, which builds the grid from them.
            this.NewObjects(size, line);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~RObjTable()
        {
            // Dispose(false) only marks the table as disposed; cells and the menu are released
            // only through Dispose(true).
            Dispose(false);
        }

        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// アンマネージ空間の解放処理
        /// </summary>
        /// <param name="disposing">準拠項目有無</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs once, and only when disposing: the cells are disposed through
            // ClearObjects, then the menu, then the base.
            if (!isDisposed)
            {
                if (disposing)
                {
                    // マネージ空間の解放処理

                    this.ClearObjects();
                    this.menu.Dispose();

                    base.Dispose(disposing);
                }
            }
            isDisposed = true;
        }

        #endregion

        #region IEquatable<RObjTable> メンバ

        /// <summary>
        /// 等値比較
        /// </summary>
        /// <param name="other">比較対象</param>
        /// <returns>true:等しい</returns>
        public bool Equals(RObjTable other)
        {
            // Tables are equal only if the base objects are equal and both hold the same number of
            // cells that are equal pairwise in list order; the same cells in a different order
            // compare unequal.
            if (other == null)
            {
                return false;
            }

            if (!base.Equals(other))
            {
                return false;
            }

            // 値の比較
            bool retFlag = true;
            if (this.objects.Count != other.Objects.Count)
            {
                return false;
            }
            for (int i = 0; i < this.objects.Count; i++)
            {
                if (!this.objects[i].Equals(other.Objects[i]))
                {
                    return false;
                }
            }

            return retFlag;
        }

        /// <summary>
        /// 等値比較
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>true:等しい</returns>
        public override bool Equals(object obj)
        {
            // Only objects of exactly the same runtime type reach the typed comparison.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }
            return Equals((RObjTable)obj);
        }

        /// <summary>
        /// ハッシュ計算
        /// </summary>
        /// <returns>計算結果</returns>
        public override int GetHashCode()
        {
            // Combines the base hash with every cell's hash by XOR, so the result does not depend
            // on cell order.
            int ret = base.GetHashCode();
            for (int i = 0; i < this.objects.Count; i++)
            {
                ret = ret ^ this.objects[i].GetHashCode();
            }

            return ret;
        }

        #endregion

        #region "Function"

        /// <summary>
        /// 選択対象を右に引き伸ばす
        /// </summary>
        /// <param name="mmWidth">ミリメートル幅</param>
        public void SelectObjectsRightResize(double mmWidth)
        {
            // Sets the active cell's width to mmWidth in mm, moving the right neighbours with it;
            // an empty selection does nothing.
            if (this.selectObjects.Count <= 0)
            {
                return;
            }

            // The active cell is the reference: its actual width change decides how far every
            // other grouped edge moves.
            RObjBase resizeObj = this.activeObject;
            this.resizeObjs1.Clear();
            this.resizeObjs2.Clear();
            this.resizeObjs3.Clear();
            this.resizeObjs4.Clear();
            this.isAllResize = false;

            // 有効な描画エリアを更新
            foreach (RObjBase obj in this.objects)
            {
                obj.SetDispRect();
            }

            int top, bottom;
            // When the selection forms a vertical run with exactly matching neighbours, only the
            // selection and the neighbours inside its span move. Otherwise every cell on the
            // active cell's right edge line moves.
            if (CanSelectObjectsRightResize(out top, out bottom))
            {
                this.resizeObjs1.AddRange(this.selectObjects);
                foreach (RObjBase obj in this.objects)
                {
                    // Neighbours are cells starting at the active cell's right edge and lying
                    // fully within the selection's top-to-bottom span.
                    if (obj.Left == resizeObj.Right &&
                        obj.Top >= top &&
                        obj.Bottom <= bottom)
                    {
                        this.resizeObjs2.Add(obj);
                    }
                }
            }
            else
            {
                // Fallback: every cell ending at the same x widens, and every cell starting there
                // shrinks.
                foreach (RObjBase obj in this.objects)
                {
                    if (obj.Right == resizeObj.Right)
                    {
                        this.resizeObjs1.Add(obj);
                    }
                    else if (obj.Left == resizeObj.Right)
                    {
                        this.resizeObjs2.Add(obj);
                    }
                }
            }
            // Limits in mm. The minimum is negative (the allowed shrink of the narrowest widening
            // cell) and the maximum is the slack of the narrowest neighbour, or -1 when there are
            // no neighbours.
            this.minResize = new SizeF(
                (float)this.CalcMinRightMMResize(),
                0);
            this.maxResize = new SizeF(
                (float)this.CalcMaxRightMMResize(),
                0);

            // Widths are recorded before resizing so every cell can be set from its own original
            // value afterwards.
            double oldWidth = resizeObj.MMWidth;

            List<double> w1 = new List<double>();
            foreach (RObjBase obj in this.resizeObjs1)
            {
                w1.Add(obj.MMWidth);
            }
            List<double> w2 = new List<double>();
            foreach (RObjBase obj in resizeObjs2)
            {
                w2.Add(obj.MMWidth);
            }

            // The requested change is the difference from the active cell's current width;
            // ObjectMMResize clamps it and applies it to all four groups.
            this.ObjectMMResize(mmWidth - resizeObj.MMWidth, 0);

            // Both branches give the active cell's resulting width minus its old width. Example:
            // old 20 mm, request 23 mm, no clamp gives moveValue 3.
            double moveValue;
            if (mmWidth == resizeObj.MMWidth)
            {
                moveValue = mmWidth - oldWidth;
            }
            else
            {
                moveValue = resizeObj.MMWidth - oldWidth;
            }
            // Widths are rewritten from the recorded values so each widening cell grows and each
            // neighbour shrinks by exactly moveValue, whatever the per-cell resize did.
            for (int i = 0; i < this.resizeObjs1.Count; i++)
            {
                ((RObjBase)this.resizeObjs1[i]).MMWidth = w1[i] + moveValue;
            }
            for (int i = 0; i < this.resizeObjs2.Count; i++)
            {
                ((RObjBase)this.resizeObjs2[i]).MMWidth = w2[i] - moveValue;
            }
            // Listeners get the selected cells and the active cell's new size in mm.
            this.OnTableCellResizeObjects(this.selectObjects.ToArray(), this.GetDispSize());

            // The table width becomes the furthest right cell edge in mm.
            float maxRight = 0f;
            foreach (RObjBase obj in this.objects)
            {
                if (obj.MMRectangle.Right > maxRight)
                {
                    maxRight = obj.MMRectangle.Right;
                }
            }
            this.MMWidth = CustomClass.RCommon.FloatToDouble(maxRight);

            // The groups are only needed for this call and are emptied so a later mouse gesture
            // starts clean.
            this.resizeObjs1.Clear();
            this.resizeObjs2.Clear();
            this.resizeObjs3.Clear();
            this.resizeObjs4.Clear();
        }
        /// <summary>
        /// 選択対象を右に引き伸ばせるか確認
        /// </summary>
        /// <param name="top">一番上の座標(ref)</param>
        /// <param name="bottom">一番下の座標(ref)</param>
        /// <returns>true:引き伸ばせる</returns>
        public bool CanSelectObjectsRightResize(out int top, out int bottom)
        {
            // Checks whether the selection is a contiguous vertical run sharing one right edge,
            // with the right-side cells starting exactly at the run's top and ending exactly at
            // its bottom. Reads selectObjects[0], so the selection must not be empty.
            int order;
            top = this.DispRect.Bottom;
            bottom = 0;

            // The shared right edge of the selection is kept in left; any selected cell with a
            // different right edge fails the check.
            int left = ((RObjBase)this.selectObjects[0]).Right;
            // Starts at 1 and adds one for each selected cell whose bottom touches another
            // selected cell's top. For a run of n stacked cells that is n − 1 touches, so order
            // ends at n. Example: three stacked cells give order 3.
            order = 1;
            foreach (RObjBase obj1 in this.selectObjects)
            {
                if (obj1.Right != left)
                {
                    return false;
                }
                foreach (RObjBase obj2 in this.selectObjects)
                {
                    if (obj1.Bottom == obj2.Top)
                    {
                        order++;
                    }
                }
                // top and bottom collect the run's display span, starting from the table's bottom
                // and from 0.
                if (top > obj1.DispRect.Top)
                {
                    top = obj1.DispRect.Top;
                }
                if (bottom < obj1.DispRect.Bottom)
                {
                    bottom = obj1.DispRect.Bottom;
                }
            }
            if (this.selectObjects.Count != order)
            {
                return false;
            }

            // Counts cells beginning at the shared edge whose top equals the span top or whose
            // bottom equals the span bottom.
            order = 0;
            foreach (RObjBase obj in this.objects)
            {
                if (obj.DispRect.Left == left)
                {
                    if (obj.DispRect.Top == top)
                    {
                        order++;
                    }
                    if (obj.DispRect.Bottom == bottom)
                    {
                        order++;
                    }
                }
            }
            // Exactly two hits are required: one cell aligned at the top and one at the bottom, or
            // a single cell matching both.
            if (order != 2)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// 選択対象を下に引き伸ばす
        /// </summary>
        /// <param name="mmHeight">ミリメートル高さ</param>
        public void SelectObjectsBottomResize(double mmHeight)
        {
            // Vertical counterpart of SelectObjectsRightResize: sets the active cell's height to
            // mmHeight and moves the lower neighbours with it, using resizeObjs3 and resizeObjs4.
            if (this.selectObjects.Count <= 0)
            {
                return;
            }

            RObjBase resizeObj = this.activeObject;
            this.resizeObjs1.Clear();
            this.resizeObjs2.Clear();
            this.resizeObjs3.Clear();
            this.resizeObjs4.Clear();
            this.isAllResize = false;

            // 有効な描画エリアを更新
            foreach (RObjBase obj in this.objects)
            {
                obj.SetDispRect();
            }

            int left, right;
            // A horizontal run with exactly matching lower neighbours resizes only within its
            // span; otherwise every cell on the active cell's bottom line moves.
            if (CanSelectObjectsBottomResize(out left, out right))
            {
                this.resizeObjs3.AddRange(this.selectObjects);
                foreach (RObjBase obj in this.objects)
                {
                    if (obj.Top == resizeObj.Bottom &&
                        obj.Left >= left &&
                        obj.Right <= right)
                    {
                        this.resizeObjs4.Add(obj);
                    }
                }
            }
            else
            {
                foreach (RObjBase obj in this.objects)
                {
                    if (obj.Bottom == resizeObj.Bottom)
                    {
                        this.resizeObjs3.Add(obj);
                    }
                    else if (obj.Top == resizeObj.Bottom)
                    {
                        this.resizeObjs4.Add(obj);
                    }
                }
            }
            // Height limits in mm: a negative minimum from the shortest growing cell, and a
            // maximum from the shortest lower neighbour or -1.
            this.minResize = new SizeF(
                0,
                (float)this.CalcMinBottomMMResize());
            this.maxResize = new SizeF(
                0,
                (float)this.CalcMaxBottomMMResize());

            double oldHeight = resizeObj.MMHeight;

            List<double> h1 = new List<double>();
            foreach (RObjBase obj in this.resizeObjs3)
            {
                h1.Add(obj.MMHeight);
            }
            List<double> h2 = new List<double>();
            foreach (RObjBase obj in this.resizeObjs4)
            {
                h2.Add(obj.MMHeight);
            }

            this.ObjectMMResize(0, mmHeight - resizeObj.MMHeight);

            // moveValue is the active cell's actual height change; every grouped cell is set from
            // its recorded height ± this value.
            double moveValue;
            if (mmHeight == resizeObj.MMHeight)
            {
                moveValue = mmHeight - oldHeight;
            }
            else
            {
                moveValue = resizeObj.MMHeight - oldHeight;
            }
            for (int i = 0; i < this.resizeObjs3.Count; i++)
            {
                ((RObjBase)this.resizeObjs3[i]).MMHeight = h1[i] + moveValue;
            }
            for (int i = 0; i < this.resizeObjs4.Count; i++)
            {
                ((RObjBase)this.resizeObjs4[i]).MMHeight = h2[i] - moveValue;
            }
            this.OnTableCellResizeObjects(this.selectObjects.ToArray(), this.GetDispSize());

            // The table height becomes the lowest cell edge in mm.
            float maxBottom = 0f;
            foreach (RObjBase obj in this.objects)
            {
                if (obj.MMRectangle.Bottom > maxBottom)
                {
                    maxBottom = obj.MMRectangle.Bottom;
                }
            }
            this.MMHeight = CustomClass.RCommon.FloatToDouble(maxBottom);

            this.resizeObjs1.Clear();
            this.resizeObjs2.Clear();
            this.resizeObjs3.Clear();
            this.resizeObjs4.Clear();
        }
        /// <summary>
        /// 選択対象を下に引き伸ばせるか確認
        /// </summary>
        /// <param name="left">一番左の座標(ref)</param>
        /// <param name="right">一番右の座標(ref)</param>
        /// <returns>true:引き伸ばせる</returns>
        public bool CanSelectObjectsBottomResize(out int left, out int right)
        {
            // Horizontal counterpart of CanSelectObjectsRightResize: the shared bottom edge is
            // held in top, and left and right receive the run's span.
            int order;
            left = this.DispRect.Right;
            right = 0;

            int top = ((RObjBase)this.selectObjects[0]).Bottom;
            // For n side-by-side cells, n − 1 right-to-left touches bring order to n.
            order = 1;
            foreach (RObjBase obj1 in this.selectObjects)
            {
                if (obj1.Bottom != top)
                {
                    return false;
                }
                foreach (RObjBase obj2 in this.selectObjects)
                {
                    if (obj1.Right == obj2.Left)
                    {
                        order++;
                    }
                }
                if (left > obj1.DispRect.Left)
                {
                    left = obj1.DispRect.Left;
                }
                if (right < obj1.DispRect.Right)
                {
                    right = obj1.DispRect.Right;
                }
            }
            if (this.selectObjects.Count != order)
            {
                return false;
            }

            // Exactly one cell below must start at the span's left and one end at its right, or a
            // single cell must match both.
            order = 0;
            foreach (RObjBase obj in this.objects)
            {
                if (obj.DispRect.Top == top)
                {
                    if (obj.DispRect.Left == left)
                    {
                        order++;
                    }
                    if (obj.DispRect.Right == right)
                    {
                        order++;
                    }
                }
            }
            if (order != 2)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// コントロールキーを押しながら選択する
        /// </summary>
        /// <param name="isControl">コントロールキー押下状態</param>
        /// <param name="obj">現在のオブジェクト</param>
        private void SelectObjectControl(bool isControl, RObjBase obj)
        {
            // With Ctrl, an unselected cell is added and a selected one is removed (subject to
            // UnselectObject's limits); without Ctrl, the cell becomes the only selection.
            if (isControl)
            {
                if (!((IRObjTableChild)obj).IsDrawTableSelect)
                {
                    this.SelectObject(obj, true);
                }
                else
                {
                    this.UnselectObject(obj);
                }
            }
            else
            {
                this.SelectObject(obj, false);
            }
        }

        /// <summary>
        /// オブジェクトを選択する
        /// </summary>
        /// <param name="targetObj">選択状態にするオブジェクト</param>
        /// <param name="isAddSelect">追加選択かどうか</param>
        private void SelectObject(RObjBase targetObj, bool isAddSelect)
        {
            // A plain select clears everything first; an added select only moves the focus mark
            // off the previous active cell.
            if (!isAddSelect)
            {
                this.UnselectAllObject();
            }
            else
            {
                if (this.activeObject != null)
                {
                    ((IRObjTableChild)this.activeObject).IsDrawTableFocus = false;
                }
            }
            // A cell already selected is not added again, so the list holds no duplicates.
            if (!((IRObjTableChild)targetObj).IsDrawTableSelect)
            {
                this.selectObjects.Add(targetObj);
                ((IRObjTableChild)targetObj).IsDrawTableSelect = true;
            }
            ((IRObjTableChild)targetObj).IsDrawTableFocus = true;
            this.activeObject = targetObj;
            // The target always becomes the active cell and listeners are told, even when it was
            // already selected.
            this.OnTableCellSelectChange(this.selectObjects.ToArray(), this.GetDispSize());
        }

        /// <summary>
        /// オブジェクトを非選択にする
        /// </summary>
        /// <param name="obj">非選択状態にするオブジェクト</param>
        private void UnselectObject(RObjBase obj)
        {
            // Removing the only selected cell or the focused (active) cell is refused, so this
            // path never empties the selection or leaves it without its active cell.
            if (selectObjects.Count <= 1)
            {
                return;
            }
            if (((IRObjTableChild)obj).IsDrawTableFocus)
            {
                return;
            }

            if (((IRObjTableChild)obj).IsDrawTableSelect)
            {
                this.selectObjects.Remove(obj);

                ((IRObjTableChild)obj).IsDrawTableFocus = false;
                ((IRObjTableChild)obj).IsDrawTableSelect = false;
                this.OnTableCellSelectChange(this.selectObjects.ToArray(), this.GetDispSize());
            }
        }

        /// <summary>
        /// すべての選択を解除する
        /// </summary>
        private void UnselectAllObject()
        {
            // Clears both display flags on each selected cell before emptying the list, so no cell
            // keeps a stale selection mark.
            foreach (IRObjTableChild obj in this.selectObjects)
            {
                obj.IsDrawTableFocus = false;
                obj.IsDrawTableSelect = false;
            }
            this.selectObjects.Clear();
        }

        /// <summary>
        /// ポイント右リサイズ押下状態
        /// </summary>
        /// <param name="resizeObj">選択対象</param>
        /// <param name="isShift">シフトキー押下状態</param>
        private void ObjectMouseDownRightResize(RObjBase resizeObj, bool isShift)
        {
            // Builds the groups for a right-edge drag on resizeObj. Without Shift, the whole
            // vertical line at its right edge moves. With Shift, only its direct right neighbours
            // move, and only if they all lie within its height.
            this.resizeObjs1.Add(resizeObj);
            foreach (RObjBase obj in this.objects)
            {
                if (!resizeObj.Equals(obj))
                {
                    if (isShift)
                    {
                        // オブジェクトの右辺と上下辺が一致する場合
                        if (RCompareCoordinates.IsAdjacentRightNotInVerticalRect(
                            resizeObj.ClientRectangle, obj.ClientRectangle))
                        {
                            // Shift mode: a right neighbour that is adjacent but not within the
                            // cell's vertical span cancels the resize by emptying the groups, so
                            // later mouse moves change nothing.
                            this.resizeObjs1.Clear();
                            this.resizeObjs2.Clear();
                            return;
                        }
                        else if (RCompareCoordinates.IsAdjacentRightInVerticalRect(
                            resizeObj.ClientRectangle, obj.ClientRectangle))
                        {
                            this.resizeObjs2.Add(obj);
                        }
                    }
                    else
                    {
                        // オブジェクトの右辺と等しい右辺の場合
                        if (obj.Right == resizeObj.Right)
                        {
                            this.resizeObjs1.Add(obj);
                        }
                        // オブジェクトの左辺と等しい右辺の場合
                        else if (obj.Left == resizeObj.Right)
                        {
                            // Without Shift, cells ending at the same x widen with the grabbed
                            // cell, and cells starting there shrink.
                            this.resizeObjs2.Add(obj);
                        }
                    }
                }
            }

            // In Shift mode a cell with no right neighbour is not resized at all.
            if (isShift)
            {
                // 連続するオブジェクトがない場合
                if (this.resizeObjs2.Count <= 0)
                {
                    this.resizeObjs1.Clear();
                    return;
                }
            }
            // Dot limits for ObjectResize, derived from the narrowest widening cell and the
            // narrowest neighbour.
            this.minResize = new SizeF(
                this.CalcMinRightResize(),
                0);
            this.maxResize = new SizeF(
                this.CalcMaxRightResize(),
                0);
        }

        /// <summary>
        /// ポイント下リサイズ押下状態
        /// </summary>
        /// <param name="resizeObj">選択対象</param>
        /// <param name="isShift">シフトキー押下状態</param>
        private void ObjectMouseDownBottomResize(RObjBase resizeObj, bool isShift)
        {
            // Vertical counterpart of ObjectMouseDownRightResize, filling resizeObjs3 and
            // resizeObjs4 for a bottom-edge drag.
            this.resizeObjs3.Add(resizeObj);
            foreach (RObjBase obj in this.objects)
            {
                if (!resizeObj.Equals(obj))
                {
                    if (isShift)
                    {
                        // オブジェクトの下辺と左右辺が一致する場合
                        if (RCompareCoordinates.IsAdjacentBottomNotInHorizontalRect(
                            resizeObj.ClientRectangle, obj.ClientRectangle))
                        {
                            // Shift mode: a lower neighbour that is adjacent but not within the
                            // cell's horizontal span cancels the resize.
                            this.resizeObjs3.Clear();
                            this.resizeObjs4.Clear();
                            return;
                        }
                        else if (RCompareCoordinates.IsAdjacentBottomInHorizontalRect(
                            resizeObj.ClientRectangle, obj.ClientRectangle))
                        {
                            this.resizeObjs4.Add(obj);
                        }
                    }
                    else
                    {
                        // オブジェクトの下辺と等しい下辺の場合
                        if (obj.Bottom == resizeObj.Bottom)
                        {
                            this.resizeObjs3.Add(obj);
                        }
                        // オブジェクトの上辺と等しい下辺の場合
                        else if (obj.Top == resizeObj.Bottom)
                        {
                            this.resizeObjs4.Add(obj);
                        }
                    }
                }
            }

            if (isShift)
            {
                // 連続するオブジェクトがない場合
                if (this.resizeObjs4.Count <= 0)
                {
                    this.resizeObjs3.Clear();
                    return;
                }
            }
            this.minResize = new SizeF(
                0,
                this.CalcMinBottomResize());
            this.maxResize = new SizeF(
                0,
                this.CalcMaxBottomResize());
        }

        /// <summary>
        /// ポイント右下リサイズ押下状態
        /// </summary>
        /// <param name="resizeObj">選択対象</param>
        /// <param name="isShift">シフトキー押下状態</param>
        private void ObjectMouseDownRightBottomResize(RObjBase resizeObj, bool isShift)
        {
            // The corner drag fills both edge groups from full edge lines. A cell can land in both
            // a right group and a bottom group, and Shift does not narrow the neighbour search
            // here.
            this.resizeObjs1.Add(resizeObj);
            this.resizeObjs3.Add(resizeObj);
            foreach (RObjBase obj in this.objects)
            {
                if (!resizeObj.Equals(obj))
                {
                    // オブジェクトの右辺と等しい右辺の場合
                    if (obj.Right == resizeObj.Right)
                    {
                        this.resizeObjs1.Add(obj);
                    }
                    // オブジェクトの左辺と等しい右辺の場合
                    else if (obj.Left == resizeObj.Right)
                    {
                        this.resizeObjs2.Add(obj);
                    }

                    // オブジェクトの下辺と等しい下辺の場合
                    if (obj.Bottom == resizeObj.Bottom)
                    {
                        this.resizeObjs3.Add(obj);
                    }
                    // オブジェクトの上辺と等しい下辺の場合
                    else if (obj.Top == resizeObj.Bottom)
                    {
                        this.resizeObjs4.Add(obj);
                    }
                }
            }

            // Shift on a cell with neither a right nor a lower neighbour (the table's bottom-right
            // cell) switches to scaling the whole table, limited by ratios.
            if (isShift)
            {
                // 連続するオブジェクトがない場合
                if (this.resizeObjs2.Count <= 0 && this.resizeObjs4.Count <= 0)
                {
                    this.isAllResize = true;
                    this.minResize = this.CalcMinResize();
                    return;
                }
            }
            this.minResize = new SizeF(
                this.CalcMinRightResize(),
                this.CalcMinBottomResize());
            this.maxResize = new SizeF(
                this.CalcMaxRightResize(),
                this.CalcMaxBottomResize());
        }

        /// <summary>
        /// すべてのオブジェクトで小さいサイズを求める
        /// </summary>
        /// <returns>縦横のサイズ</returns>
        private SizeF CalcMinResize()
        {
            // Picks the narrowest cell by Width and the shortest by Height, then returns each
            // one's minimum divided by its display size. Example: MinWidth 10 and DispRect width
            // 40 give a ratio of 0.25, so the table can shrink to a quarter of its width.
            RObjBase obj1 = (RObjBase)this.objects[0];
            RObjBase obj2 = (RObjBase)this.objects[0];
            foreach (RObjBase obj in this.objects)
            {
                if (obj.Width < obj1.Width)
                {
                    obj1 = obj;
                }
                if (obj.Height < obj2.Height)
                {
                    obj2 = obj;
                }
            }

            return new SizeF(
                (float)obj1.MinWidth / obj1.DispRect.Width,
                (float)obj2.MinHeight / obj2.DispRect.Height);
        }

        /// <summary>
        /// 右引き伸ばしできる最小サイズを求める
        /// </summary>
        /// <returns>ドット幅</returns>
        private int CalcMinRightResize()
        {
            // Returns a negative dot offset. Example: the narrowest widening cell has MinWidth 10
            // and DispRect width 40, giving −30, so its right edge can move 30 dots left.
            RObjBase obj1 = (RObjBase)this.resizeObjs1[0];
            foreach (RObjBase obj in this.resizeObjs1)
            {
                if (obj.Width < obj1.Width)
                {
                    obj1 = obj;
                }
            }

            return obj1.MinWidth - obj1.DispRect.Width;
        }
        /// <summary>
        /// 下引き伸ばしできる最小サイズを求める
        /// </summary>
        /// <returns>ドット高さ</returns>
        private int CalcMinBottomResize()
        {
            RObjBase obj1 = (RObjBase)this.resizeObjs3[0];
            foreach (RObjBase obj in this.resizeObjs3)
            {
                if (obj.Height < obj1.Height)
                {
                    obj1 = obj;
                }
            }

            return obj1.MinHeight - obj1.DispRect.Height;
        }

        /// <summary>
        /// 右引き伸ばしできる最大サイズを求める
        /// </summary>
        /// <returns>ドット幅</returns>
        private int CalcMaxRightResize()
        {
            // Returns -1 when there are no neighbours, which ObjectResize treats as no upper
            // limit. Otherwise it returns the narrowest neighbour's spare width; for example,
            // width 40 and MinWidth 10 give 30.
            if (this.resizeObjs2.Count <= 0)
            {
                return -1;
            }

            RObjBase obj1 = (RObjBase)this.resizeObjs2[0];
            foreach (RObjBase obj in resizeObjs2)
            {
                if (obj.Width < obj1.Width)
                {
                    obj1 = obj;
                }
            }

            return obj1.DispRect.Width - obj1.MinWidth;
        }
        /// <summary>
        /// 下引き伸ばしできる最大サイズを求める
        /// </summary>
        /// <returns>ドット高さ</returns>
        private int CalcMaxBottomResize()
        {
            // Same rule as CalcMaxRightResize for the lower neighbours' spare height.
            if (this.resizeObjs4.Count <= 0)
            {
                return -1;
            }

            RObjBase obj1 = (RObjBase)this.resizeObjs4[0];
            foreach (RObjBase obj in resizeObjs4)
            {
                if (obj.Height < obj1.Height)
                {
                    obj1 = obj;
                }
            }

            return obj1.DispRect.Height - obj1.MinHeight;
        }

        /// <summary>
        /// 右引き伸ばしできる最小サイズを求める
        /// </summary>
        /// <returns>ミリメートル幅</returns>
        private double CalcMinRightMMResize()
        {
            // Millimetre version of CalcMinRightResize, measured against DispMMRect for the
            // SelectObjects resize methods.
            RObjBase obj1 = (RObjBase)this.resizeObjs1[0];
            foreach (RObjBase obj in this.resizeObjs1)
            {
                if (obj.MMWidth < obj1.MMWidth)
                {
                    obj1 = obj;
                }
            }

            return obj1.MMMinWidth - obj1.DispMMRect.Width;
        }
        /// <summary>
        /// 下引き伸ばしできる最小サイズを求める
        /// </summary>
        /// <returns>ミリメートル高さ</returns>
        private double CalcMinBottomMMResize()
        {
            RObjBase obj1 = (RObjBase)this.resizeObjs3[0];
            foreach (RObjBase obj in this.resizeObjs3)
            {
                if (obj.MMHeight < obj1.MMHeight)
                {
                    obj1 = obj;
                }
            }

            return obj1.MMMinHeight - obj1.DispMMRect.Height;
        }

        /// <summary>
        /// 右引き伸ばしできる最大サイズを求める
        /// </summary>
        /// <returns>ミリメートル幅</returns>
        private double CalcMaxRightMMResize()
        {
            // Millimetre version of CalcMaxRightResize; -1 again means no neighbour limits the
            // move.
            if (this.resizeObjs2.Count <= 0)
            {
                return -1;
            }

            RObjBase obj1 = (RObjBase)this.resizeObjs2[0];
            foreach (RObjBase obj in resizeObjs2)
            {
                if (obj.MMWidth < obj1.MMWidth)
                {
                    obj1 = obj;
                }
            }

            return obj1.DispMMRect.Width - obj1.MMMinWidth;
        }
        /// <summary>
        /// 下引き伸ばしできる最大サイズを求める
        /// </summary>
        /// <returns>ミリメートル高さ</returns>
        private double CalcMaxBottomMMResize()
        {
            if (this.resizeObjs4.Count <= 0)
            {
                return -1;
            }

            RObjBase obj1 = (RObjBase)this.resizeObjs4[0];
            foreach (RObjBase obj in resizeObjs4)
            {
                if (obj.MMHeight < obj1.MMHeight)
                {
                    obj1 = obj;
                }
            }

            return obj1.DispMMRect.Height - obj1.MMMinHeight;
        }

        /// <summary>
        /// オブジェクトリサイズ
        /// </summary>
        /// <param name="x">リサイズ横ドット幅</param>
        /// <param name="y">リサイズ縦ドット幅</param>
        private void ObjectResize(int x, int y)
        {
            // Clamps the drag offset to the limits set at mouse-down; a negative maximum is
            // skipped. Example: limits −30..30 and a drag of 45 dots give 30.
            if (x < (int)this.minResize.Width)
            {
                x = (int)this.minResize.Width;
            }
            if (y < (int)this.minResize.Height)
            {
                y = (int)this.minResize.Height;
            }
            if (this.maxResize.Width >= 0 && x > (int)this.maxResize.Width)
            {
                x = (int)this.maxResize.Width;
            }
            if (this.maxResize.Height >= 0 && y > (int)this.maxResize.Height)
            {
                y = (int)this.maxResize.Height;
            }

            // Moving cells take the offset on their far edge and neighbours on their near edge, so
            // a shared edge moves together in dots.
            foreach (RObjBase obj in this.resizeObjs1)
            {
                obj.ObjectRightResize(x);
            }
            foreach (RObjBase obj in this.resizeObjs2)
            {
                obj.ObjectRightAdjacentResize(x);
            }
            foreach (RObjBase obj in this.resizeObjs3)
            {
                obj.ObjectBottomResize(y);
            }
            foreach (RObjBase obj in this.resizeObjs4)
            {
                obj.ObjectBottomAdjacentResize(y);
            }
        }
        /// <summary>
        /// オブジェクトリサイズ
        /// </summary>
        /// <param name="x">リサイズ横ミリメートル幅</param>
        /// <param name="y">リサイズ縦ミリメートル幅</param>
        private void ObjectMMResize(double x, double y)
        {
            // Same clamp in mm, but the limits are truncated to whole numbers before comparing.
            // Example: a minimum of −2.5 mm clamps at −2.
            if (x < (int)this.minResize.Width)
            {
                x = (int)this.minResize.Width;
            }
            if (y < (int)this.minResize.Height)
            {
                y = (int)this.minResize.Height;
            }
            if (this.maxResize.Width >= 0 && x > (int)this.maxResize.Width)
            {
                x = (int)this.maxResize.Width;
            }
            if (this.maxResize.Height >= 0 && y > (int)this.maxResize.Height)
            {
                y = (int)this.maxResize.Height;
            }

            foreach (RObjBase obj in this.resizeObjs1)
            {
                obj.ObjectRightMMResize(x);
            }
            foreach (RObjBase obj in this.resizeObjs2)
            {
                obj.ObjectRightAdjacentMMResize(x);
            }
            foreach (RObjBase obj in this.resizeObjs3)
            {
                obj.ObjectBottomMMResize(y);
            }
            foreach (RObjBase obj in this.resizeObjs4)
            {
                obj.ObjectBottomAdjacentMMResize(y);
            }
        }

        /// <summary>
        /// マウスポインタの位置に応じて、オブジェクトをすべて移動する
        /// </summary>
        /// <param name="p">マウスカーソルの位置</param>
        /// <returns>true:最小サイズに制限された</returns>
        private bool ObjectMouseMoveAllResize(Point p)
        {
            // Scales every cell by the pointer's movement relative to the table's display size.
            // Example: DispRect width 200 and a 100-dot drag give rateX 1.5. Returns true if
            // either ratio hit the minimum in minResize.
            bool isMin = false;

            float rateX = (float)(this.DispRect.Width + (p.X - this.MousePoint.X)) / this.DispRect.Width;
            float rateY = (float)(this.DispRect.Height + (p.Y - this.MousePoint.Y)) / this.DispRect.Height;
            
            if (rateX < this.minResize.Width)
            {
                rateX = this.minResize.Width;
                isMin = true;
            }
            if (rateY < this.minResize.Height)
            {
                rateY = this.minResize.Height;
                isMin = true;
            }
            
            List<double> mmRightList = new List<double>();
            List<double> mmBottomList = new List<double>();
            foreach (RObjBase obj in this.objects)
            {
                // Each cell's new right and bottom edge in mm is the scaled edge rounded to 0.01.
                // Example: 13.33 × 1.5 = 19.995 becomes 20.00.
                mmRightList.Add(Math.Floor(
                    CustomClass.RCommon.FloatToDouble(rateX * obj.DispMMRect.Right * 100f + 0.5f)) / 100d);
                mmBottomList.Add(Math.Floor(
                    CustomClass.RCommon.FloatToDouble(rateY * obj.DispMMRect.Bottom * 100f + 0.5f)) / 100d);
            }
            // Any cell whose display left edge meets another cell's right edge takes that cell's
            // new right as its left, keeping shared edges together; cells at the table's left or
            // top are never matched and keep their position.
            for (int i = 0; i < this.objects.Count; i++)
            {
                RObjBase obj1 = (RObjBase)this.objects[i];
                foreach (RObjBase obj2 in this.objects)
                {
                    if (obj2.DispRect.Left == obj1.DispRect.Right)
                    {
                        obj2.MMLeft = mmRightList[i];
                    }
                    if (obj2.DispRect.Top == obj1.DispRect.Bottom)
                    {
                        obj2.MMTop = mmBottomList[i];
                    }
                }
            }
            // Sizes are derived from the new edges only after every left and top has been moved.
            for (int i = 0; i < this.objects.Count; i++)
            {
                RObjBase obj1 = (RObjBase)this.objects[i];
                obj1.MMWidth = mmRightList[i] - obj1.MMLeft;
                obj1.MMHeight = mmBottomList[i] - obj1.MMTop;
            }
            // The table's own mm size scales by the same ratios from its display snapshot.
            this.MMWidth = CustomClass.RCommon.FloatToDouble(rateX * this.DispMMRect.Width);
            this.MMHeight = CustomClass.RCommon.FloatToDouble(rateY * this.DispMMRect.Height);

            return isMin;
        }

        /// <summary>
        /// マウスカーソルの位置をリサイズするかどうかを調べる
        /// </summary>
        /// <returns>結果に応じたマウスカーソル</returns>
        private Cursor GetObjectMouseMoveResizeCursor()
        {
            // Returns the matching resize cursor for an edge or corner drag, or null for any other
            // mouse state.
            Cursor cs = null;

            if (this.MouseButtonState == EnumMouseState.RightResize)
            {
                cs = Cursors.SizeWE;
            }
            else if (this.MouseButtonState == EnumMouseState.BottomResize)
            {
                cs = Cursors.SizeNS;
            }
            else if (this.MouseButtonState == EnumMouseState.RightBottomResize)
            {
                cs = Cursors.SizeNWSE;
            }
            
            return cs;
        }

        /// <summary>
        /// [MouseUp]隣接オブジェクトサイズ変更
        /// </summary>
        /// <param name="e">マウス情報</param>
        /// <param name="targetObj">確認対象</param>
        private void AdjustSizeOfAdjoiningObject(MouseEventArgs e, RObjBase targetObj)
        {
            // Runs on mouse-up after a drag: the target cell finishes its own mouse-up, then is
            // stepped by the grid value until its dot size fits the limits, and finally the other
            // grouped cells are aligned to its new edges.
            targetObj.MoveFlag = true;
            targetObj.ObjectMouseUp(e);

            int minW;
            int maxW;
            int minH;
            int maxH;
            // In whole-table mode the limits are ratios, so bounds are display size × ratio.
            // Otherwise they are display size + offset. Example: width 40 with offsets −30 and 30
            // allows 10..70 dots.
            if (this.isAllResize)
            {
                minW = (int)Math.Floor(CustomClass.RCommon.FloatToDouble(targetObj.DispRect.Width * minResize.Width + 0.5f));
                maxW = (int)Math.Floor(CustomClass.RCommon.FloatToDouble(targetObj.DispRect.Width * maxResize.Width + 0.5f));
                minH = (int)Math.Floor(CustomClass.RCommon.FloatToDouble(targetObj.DispRect.Height * minResize.Height + 0.5f));
                maxH = (int)Math.Floor(CustomClass.RCommon.FloatToDouble(targetObj.DispRect.Height * maxResize.Height + 0.5f));
            }
            else
            {
                minW = targetObj.DispRect.Width + (int)Math.Floor(CustomClass.RCommon.FloatToDouble(minResize.Width + 0.5f));
                maxW = targetObj.DispRect.Width + (int)Math.Floor(CustomClass.RCommon.FloatToDouble(maxResize.Width + 0.5f));
                minH = targetObj.DispRect.Height + (int)Math.Floor(CustomClass.RCommon.FloatToDouble(minResize.Height + 0.5f));
                maxH = targetObj.DispRect.Height + (int)Math.Floor(CustomClass.RCommon.FloatToDouble(maxResize.Height + 0.5f));
            }
            // Grows or shrinks the mm size one grid step at a time until the dot size is inside
            // the bounds. An upper bound is applied only when the maximum is positive.
            while (targetObj.Width < minW)
            {
                targetObj.MMWidth += Parent.SetOnGridValue;
            }
            if (maxResize.Width > 0)
            {
                while (targetObj.Width > maxW)
                {
                    targetObj.MMWidth -= Parent.SetOnGridValue;
                }
            }
            while (targetObj.Height < minH)
            {
                targetObj.MMHeight += Parent.SetOnGridValue;
            }
            if (maxResize.Height > 0)
            {
                while (targetObj.Height > maxH)
                {
                    targetObj.MMHeight -= Parent.SetOnGridValue;
                }
            }

            foreach (RObjBase obj in this.resizeObjs1)
            {
                if (!targetObj.Equals(obj))
                {
                    // The other widening cells are set to end at the target's right edge in mm.
                    obj.MMWidth = targetObj.MMRectangle.Right - obj.MMLeft;
                }
            }
            foreach (RObjBase obj in this.resizeObjs2)
            {
                // Neighbours start at the target's right edge and keep their old right edge.
                // Example: old left 20 mm and width 15 mm (right 35); a new left of 22 gives width
                // 13.
                obj.MMLeft = targetObj.MMRectangle.Right;
                obj.MMWidth = obj.DispMMRect.Width - (obj.MMLeft - obj.DispMMRect.Left);
            }
            foreach (RObjBase obj in this.resizeObjs3)
            {
                if (!targetObj.Equals(obj))
                {
                    obj.MMHeight = targetObj.MMRectangle.Bottom - obj.MMTop;
                }
            }
            foreach (RObjBase obj in this.resizeObjs4)
            {
                obj.MMTop = targetObj.MMRectangle.Bottom;
                obj.MMHeight = obj.DispMMRect.Height - (obj.MMTop - obj.DispMMRect.Top);
            }
        }

        /// <summary>
        /// [MouseUp]表サイズ変更
        /// </summary>
        /// <param name="e">マウス情報</param>
        /// <param name="targetObj">確認対象</param>
        private void AdjustSizeOfTable(MouseEventArgs e, RObjBase targetObj)
        {
            // Finishes mouse-up on every cell and measures the furthest right and bottom cell
            // edges in mm.
            float srcMMWidth = 0f;
            float srcMMHeight = 0f;
            foreach (RObjBase obj in this.objects)
            {
                obj.ObjectMouseUp(e);
                if (obj.MMRectangle.Right > srcMMWidth)
                {
                    srcMMWidth = obj.MMRectangle.Right;
                }
                if (obj.MMRectangle.Bottom > srcMMHeight)
                {
                    srcMMHeight = obj.MMRectangle.Bottom;
                }
            }

            // The table's outer size follows the cells only when a resize target existed for this
            // mouse-up.
            if (targetObj != null)
            {
                this.MMWidth = CustomClass.RCommon.FloatToDouble(srcMMWidth);
                this.MMHeight = CustomClass.RCommon.FloatToDouble(srcMMHeight);
            }
        }

        /// <summary>
        /// 右下からすべてのオブジェクトが接続しているか
        /// </summary>
        /// <returns>true:接続している</returns>
        private bool CanMarge()
        {
            // Merging needs at least two selected cells forming one straight run of equal-width
            // cells stacked vertically, or equal-height cells side by side.
            int tbCount = 0;
            int lrCount = 0;

            if (this.selectObjects.Count <= 1)
            {
                return false;
            }

            foreach (RObjBase tbObj in this.selectObjects)
            {
                foreach (RObjBase lrObj in this.selectObjects)
                {
                    if (lrObj.Equals(tbObj))
                    {
                        continue;
                    }

                    // Counts selected cells that have another selected cell directly below with
                    // the same left and right edges.
                    if (lrObj.Left == tbObj.Left &&
                        lrObj.Right == tbObj.Right &&
                        lrObj.Top == tbObj.Bottom)
                    {
                        tbCount++;
                        break;
                    }
                }
            }
            // With any vertical link, the run must be a single chain: n cells need n − 1 links.
            // Example: three stacked cells give 2 links and pass, while a 2×2 block gives 2 links
            // for 4 cells and fails.
            if (tbCount > 0)
            {
                return (this.selectObjects.Count == (tbCount + 1));
            }

            // Reached only when no vertical link exists; the horizontal chain test follows the
            // same n − 1 rule.
            foreach (RObjBase lrObj in this.selectObjects)
            {
                foreach (RObjBase tbObj in this.selectObjects)
                {
                    if (tbObj.Equals(lrObj))
                    {
                        continue;
                    }

                    if (tbObj.Top == lrObj.Top &&
                        tbObj.Bottom == lrObj.Bottom &&
                        tbObj.Left == lrObj.Right)
                    {
                        lrCount++;
                        break;
                    }
                }
            }

            return lrCount > 0 && (this.selectObjects.Count == (lrCount + 1));
        }

        /// <summary>
        /// テーブル分割数ダイアログを表示する
        /// </summary>
        /// <param name="size">縦横サイズ</param>
        /// <returns>true:OK</returns>
        private bool ShowTableSeparateNum(out Size size)
        {
            // Shows the split-count dialog modelessly near the pointer and waits for it. Returns
            // false on cancel or when a click on the table aborts it; size stays 1×1 in those
            // cases.
            size = new Size(1, 1);
            using (RTableSeparateNum dlg = new RTableSeparateNum())
            {
                this.isDispSeparate = true;
                this.isStopDispSeparate = false;
                try
                {
                    dlg.Parent = this.Parent.FindForm();
                    dlg.Left = this.Parent.Left + this.Parent.PointToClient(Cursor.Position).X;
                    dlg.Top = this.Parent.Top + this.Parent.PointToClient(Cursor.Position).Y;
                    dlg.Show();
                    dlg.BringToFront();
                    dlg.Focus();

                    // Pumps window messages until the dialog closes, checking the stop flag that
                    // ObjectMouseDown sets.
                    while (dlg.IsDisp)
                    {
                        Application.DoEvents();
                        if (this.isStopDispSeparate)
                        {
                            return false;
                        }
                    }
                    if (!dlg.IsOk)
                    {
                        return false;
                    }

                    size.Width = dlg.GetSize.Width;
                    size.Height = dlg.GetSize.Height;
                }
                finally
                {
                    // The open flag is reset even when the wait ends through a return or an
                    // exception, so later mouse-downs are handled normally again.
                    this.isDispSeparate = false;
                }
            }

            return true;
        }

        /// <summary>
        /// 分割後の縦横サイズ
        /// </summary>
        /// <returns>true:分割可能</returns>
        private bool CalcSeparateSize(Size size, out List<double> widths, out List<double> heights, out List<double> addw, out List<double> addh)
        {
            // Fills one base width and height per selected cell, rounded to 0.01 mm, plus the
            // leftover for the last column or row. Example: 10 mm into 3 gives 3.33 with a
            // leftover of about 0.01. Any base size under the cell's minimum shows a message and
            // returns false.
            widths = new List<double>();
            heights = new List<double>();
            addw = new List<double>();
            addh = new List<double>();
            double w;
            double h;

            foreach (RObjBase obj in this.selectObjects)
            {
                if (size.Width > 1)
                {
                    w = Math.Floor(obj.MMWidth / size.Width * 100d + 0.5d) / 100d;
                    if (w < obj.MMMinWidth)
                    {
                        MessageBox.Show(ERR002, ERR001, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    widths.Add(w);
                    // The leftover keeps the split parts summing to the original width.
                    addw.Add(obj.MMWidth - (w * size.Width));
                }
                else
                {
                    // No split in this direction: the full size is used with no leftover.
                    widths.Add(obj.MMWidth);
                    addw.Add(0);
                }
                if (size.Height > 1)
                {
                    h = Math.Floor(obj.MMHeight / size.Height * 100d + 0.5d) / 100d;
                    if (h < obj.MMMinHeight)
                    {
                        MessageBox.Show(ERR002, ERR001, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    heights.Add(h);
                    addh.Add(obj.MMHeight - (h * size.Height));
                }
                else
                {
                    heights.Add(obj.MMHeight);
                    addh.Add(0);
                }
            }
            return true;
        }

        /// <summary>
        /// 明示的にコピーオブジェクトを作成
        /// </summary>
        /// <param name="obj">コピー元</param>
        /// <param name="x">位置X</param>
        /// <param name="y">位置Y</param>
        /// <param name="w">幅</param>
        /// <param name="h">高さ</param>
        private RObjBase CopyChildObject(RObjBase obj, double x, double y, double w, double h)
        {
            // Creates a cell of the same kind in this table and passes it to the source's Assign,
            // then places it at the given rectangle and appends it to objects. It is marked for
            // focus display but not selected.
            RObjBase addObject = CreateChildObject(obj.Kind, this.Parent, this);
            obj.Assign(addObject);
            addObject.IsDrawFocus = true;
            ((IRObjTableChild)addObject).IsDrawTableSelect = false;
            addObject.SetMMRectangle(x, y, w, h);
            this.objects.Add(addObject);

            return addObject;
        }

        /// <summary>
        /// 右クリックメニューが表示可能か確認
        /// </summary>
        /// <param name="p">マウス位置</param>
        /// <returns>true:表示可能</returns>
        private bool IsDispConTextMenu(Point p)
        {
            // The menu opens only on an unlocked table and only when the pointer is inside a
            // selected cell.
            if (this.IsLocked)
            {
                return false;
            }
            foreach (RObjBase obj in this.selectObjects)
            {
                if (RCompareCoordinates.IsPointInRect(obj.ClientRectangle, p))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 子オブジェクト作成
        /// </summary>
        /// <param name="kind">オブジェクト種類</param>
        /// <param name="parent">親画面</param>
        /// <param name="tbl">表オブジェクト</param>
        /// <returns>生成結果</returns>
        private RObjBase CreateChildObject(EnumObjectKind kind, RGraphPaperPanel parent, RObjTable tbl)
        {
            // Text and QR kinds get matching cells; every other kind, including Ex and Table, gets
            // a barcode cell.
            RObjBase retObj = null;
            if (kind == EnumObjectKind.Text)
            {
                retObj = new RObjTableChildText(parent, tbl);
            }
            else if (kind == EnumObjectKind.QR)
            {
                retObj = new RObjTableChildQR(parent, tbl);
            }
            else
            {
                retObj = new RObjTableChildBarcode(parent, tbl);
            }

            return retObj;
        }
        /// <summary>
        /// 子オブジェクト追加
        /// </summary>
        /// <param name="kind">オブジェクト種類</param>
        /// <param name="x">位置X</param>
        /// <param name="y">位置Y</param>
        private RObjBase AddRObject(EnumObjectKind kind, double x, double y)
        {
            // Creates a child cell at the given mm position with the table's border color and
            // appends it to objects.
            RObjBase addObject = this.CreateChildObject(kind, this.Parent, this);
            addObject.BorderColor = this.BorderColor;
            addObject.MMLeft = x;
            addObject.MMTop = y;
            this.objects.Add(addObject);
            return addObject;
        }
        /// <summary>
        /// 全画面の初期値取得
        /// </summary>
        /// <param name="targetObj"></param>
        /// <param name="line"></param>
        private void SetDefaultCellLine(RObjBase targetObj, double line)
        {
            #region 選択されたフォームの初期値取得

            RObjShape s1 = (RObjShape)targetObj;
            bool isWidthEqual = false;
            if (targetObj.Width == this.Width)
            {
                isWidthEqual = true;
            }
            bool isHeightEqual = false;
            if (targetObj.Height == this.Height)
            {
                isHeightEqual = true;
            }

            // イコール整理
            if (isWidthEqual)
            {
                // A cell as wide and as tall as the table draws its full outline.
                if (isHeightEqual)
                {
                    s1.LineSizeLeft = line;
                    s1.LineSizeTop = line;
                    s1.LineSizeRight = line;
                    s1.LineSizeBottom = line;

                    return;
                }
            }
            // Starts every side at half and then raises outer sides to full. A left or top of 0
            // marks the first column or row, as NewObjects places them.
            double half = line / 2;
            s1.LineSizeLeft = half;
            s1.LineSizeTop = half;
            s1.LineSizeRight = half;
            s1.LineSizeBottom = half;

            // 残りの座標確認
            bool checkWidth = true;
            // checkWidth stays true when no cell extends further right, meaning this cell touches
            // the table's right border; checkHeight does the same for the bottom.
            if (!isWidthEqual)
            {
                foreach (RObjBase obj in this.objects)
                {
                    if (targetObj.Right < obj.Right)
                    {
                        checkWidth = false;
                        break;
                    }
                }
            }
            bool checkHeight = true;
            if (!isHeightEqual)
            {
                foreach (RObjBase obj in this.objects)
                {
                    if (targetObj.Bottom < obj.Bottom)
                    {
                        checkHeight = false;
                        break;
                    }
                }
            }

            // 大きさを確認する
            if (targetObj.Left == 0)
            {
                if (targetObj.Top == 0)
                {
                    if (isWidthEqual)
                    {
                        s1.LineSizeLeft = line;
                        s1.LineSizeTop = line;
                        s1.LineSizeRight = line;
                    }
                    else if (isHeightEqual)
                    {
                        s1.LineSizeLeft = line;
                        s1.LineSizeTop = line;
                        s1.LineSizeBottom = line;
                    }
                    else
                    {
                        s1.LineSizeLeft = line;
                        s1.LineSizeTop = line;
                    }
                }
                else if (checkHeight)
                {
                    if (isWidthEqual)
                    {
                        s1.LineSizeLeft = line;
                        s1.LineSizeRight = line;
                        s1.LineSizeBottom = line;
                    }
                    else
                    {
                        s1.LineSizeLeft = line;
                        s1.LineSizeBottom = line;
                    }
                }
                else if (isWidthEqual)
                {
                    s1.LineSizeLeft = line;
                    s1.LineSizeRight = line;
                }
                else
                {
                    s1.LineSizeLeft = line;
                }
            }
            else if (checkWidth)
            {
                if (isHeightEqual)
                {
                    s1.LineSizeTop = line;
                    s1.LineSizeRight = line;
                    s1.LineSizeBottom = line;
                }
                else if (targetObj.Top == 0)
                {
                    s1.LineSizeTop = line;
                    s1.LineSizeRight = line;
                }
                else if (checkHeight)
                {
                    s1.LineSizeRight = line;
                    s1.LineSizeBottom = line;
                }
                else
                {
                    s1.LineSizeRight = line;
                }
            }
            else if (isHeightEqual)
            {
                s1.LineSizeTop = line;
                s1.LineSizeBottom = line;
            }
            else if (targetObj.Top == 0)
            {
                s1.LineSizeTop = line;
            }
            else if (checkHeight)
            {
                s1.LineSizeBottom = line;
            }

            #endregion
        }

        /// <summary>
        /// テーブルリセット
        /// </summary>
        /// <param name="size">縦横サイズ</param>
        /// <param name="line">太さ</param>
        private void NewObjects(SizeF size, double line)
        {
            // Discards any cells and builds a rowCount × colCount grid of text cells of the given
            // mm size, row by row from the top-left corner.
            int row, col;
            double width = 0;
            double height = 0;
            this.ClearObjects();
            height = 0;
            for (row = 0; row < this.rowCount; row++)
            {
                width = 0;
                for (col = 0; col < this.colCount; col++)
                {
                    RObjTableChildText obj = (RObjTableChildText)this.AddRObject(EnumObjectKind.Text, width, height);
                    obj.MMWidth = CustomClass.RCommon.FloatToDouble(size.Width);
                    obj.MMHeight = CustomClass.RCommon.FloatToDouble(size.Height);

                    width += obj.MMWidth;
                    // The x position restarts at 0 for each row, and y advances by one cell height
                    // after each row's last column.
                    if (col == this.colCount - 1)
                    {
                        height += obj.MMHeight;
                    }
                }
            }
            // The table size is the last row's total width and the accumulated height. Example: 3
            // columns of 20 mm and 2 rows of 10 mm give 60 × 20 mm.
            this.MMWidth = width;
            this.MMHeight = height;

            foreach (RObjBase objbase in this.objects)
            {
                this.SetDefaultCellLine(objbase, line);
            }

            // The first cell becomes the active and only selected cell.
            this.activeObject = (RObjBase)this.objects[0];
            this.SelectObject(this.activeObject, false);
        }

        /// <summary>
        /// [MouseDown]イベント処理
        /// </summary>
        /// <param name="e">イベント情報</param>
        /// <param name="p">位置</param>
        public override void ObjectMouseDown(MouseEventArgs e, Point p)
        {
            // A click on the table while the split dialog is open only aborts the dialog.
            this.moveFlag = false;
            // テーブルの分割数表示ダイアログ表示中
            if (this.isDispSeparate)
            {
                this.isStopDispSeparate = true;
                return;
            }

            // Bit flags for the modifier keys read at the time of the click.
            const int SHIFT = 1;
            const int CONTROL = 2;

            int flagState = 0;

            // 表示されているフォーカスオブジェクト取得
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                flagState = flagState | SHIFT;
            }
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                flagState = flagState | CONTROL;
            }

            // Groups left from an earlier gesture are cleared before new ones are built.
            this.resizeObjs1.Clear();
            this.resizeObjs2.Clear();
            this.resizeObjs3.Clear();
            this.resizeObjs4.Clear();
            this.isAllResize = false;
            // Right-click never selects or resizes; it only opens the menu, with Merge enabled
            // according to CanMarge.
            if (e.Button == MouseButtons.Right)
            {
                if (this.IsDispConTextMenu(p))
                {
                    this.menu.MenuItems[(int)MenuIndex.Marge].Enabled = this.CanMarge();
                    this.menu.Show(this.Parent, p);
                }
                return;
            }
            else
            {
                // Each cell gets the mouse-down. Cells under the pointer are selected (Ctrl
                // toggles them), and cells reporting a state other than Down are in an edge-grab
                // zone.
                base.ObjectMouseDown(e, p);
                ArrayList resizeList = new ArrayList();
                foreach (RObjBase obj in this.objects)
                {
                    obj.ObjectMouseDown(e, p);
                    if (RCompareCoordinates.IsPointInRect(obj.ClientRectangle, p))
                    {
                        this.SelectObjectControl((flagState & CONTROL) != 0, obj);
                    }
                    if (obj.MouseButtonState != EnumMouseState.Down)
                    {
                        // The table's mouse state takes the last grabbing cell's state, while the
                        // first grabbing cell becomes the resize reference below.
                        this.MouseButtonState = obj.MouseButtonState;
                        resizeList.Add(obj);
                    }
                }

                if (resizeList.Count > 0)
                {
                    // The group builder matches the grabbed edge, and Shift narrows the grouping.
                    RObjBase resizeObj = (RObjBase)resizeList[0];
                    if (this.MouseButtonState == EnumMouseState.RightResize)
                    {
                        this.ObjectMouseDownRightResize(resizeObj, (flagState & SHIFT) != 0);
                    }
                    else if (this.MouseButtonState == EnumMouseState.BottomResize)
                    {
                        this.ObjectMouseDownBottomResize(resizeObj, (flagState & SHIFT) != 0);
                    }
                    else if (this.MouseButtonState == EnumMouseState.RightBottomResize)
                    {
                        this.ObjectMouseDownRightBottomResize(resizeObj, (flagState & SHIFT) != 0);
                    }
                }
            }
        }

        /// <summary>
        /// [MouseMove]イベント処理
        /// </summary>
        /// <param name="e">イベント情報</param>
        /// <param name="p">位置</param>
        /// <returns>マウスカーソル</returns>
        public override Cursor ObjectMouseMove(MouseEventArgs e, Point p)
        {
            // Returns null when the table has no focus display or is locked, so no cursor change
            // or resize happens.
            Cursor retCursor = null;
            if (!this.IsDrawFocus)
            {
                return retCursor;
            }

            if (this.IsLocked)
            {
                return retCursor;
            }
            this.moveFlag = true;

            if (this.MouseButtonState == EnumMouseState.Down)
            {
                // Plain drag: the base class handles the move and supplies the cursor.
                retCursor = base.ObjectMouseMove(e, p);
            }
            else if (this.MouseButtonState == EnumMouseState.Up)
            {
                if (!this.IsDrawFocus)
                {
                    return retCursor;
                }
                // Hovering: the first cell that reports a resize cursor for the pointer decides
                // the cursor; otherwise the default cursor is used.
                retCursor = Cursors.Default;
                foreach (RObjBase obj in this.objects)
                {
                    Cursor cs = obj.SetResizeCursor(p);
                    if (cs != Cursors.Default)
                    {
                        retCursor = cs;
                        break;
                    }
                }
            }
            else if (this.isAllResize)
            {
                // Whole-table scaling uses the pointer position against MousePoint, and listeners
                // are told the active cell's new size.
                this.ObjectMouseMoveAllResize(p);
                retCursor = this.GetObjectMouseMoveResizeCursor();
                this.OnTableCellResizeObjects(this.selectObjects.ToArray(), this.GetDispSize());
            }
            else
            {
                // Edge drag: the offset from the mouse-down point is clamped and applied to the
                // groups by ObjectResize.
                int x = p.X - this.MousePoint.X;
                int y = p.Y - this.MousePoint.Y;

                this.ObjectResize(x, y);
                this.OnTableCellResizeObjects(this.selectObjects.ToArray(), this.GetDispSize());

                retCursor = this.GetObjectMouseMoveResizeCursor();
            }

            return retCursor;
        }

        /// <summary>
        /// [MouseUp]イベント処理
        /// </summary>
        /// <param name="e">イベント情報</param>
        public override void ObjectMouseUp(MouseEventArgs e)
        {
            // After a drag, the first widening cell (or the first growing cell for bottom-only
            // drags) is snapped and its neighbours are aligned. The table's outer size then
            // follows the cells, and all gesture state is reset.
            RObjBase targetObj = null;
            base.ObjectMouseUp(e);

            // Skipped for clicks without movement, so a plain click never snaps or realigns cells.
            if (this.moveFlag)
            {
                this.moveFlag = false;
                if (this.isAllResize)
                {
                    targetObj = (RObjBase)this.resizeObjs1[0];
                }
                else if (this.resizeObjs1.Count > 0)
                {
                    targetObj = (RObjBase)this.resizeObjs1[0];
                }
                else if (this.resizeObjs3.Count > 0)
                {
                    targetObj = (RObjBase)this.resizeObjs3[0];
                }

                if (targetObj != null)
                {
                    this.AdjustSizeOfAdjoiningObject(e, targetObj);
                    this.OnTableCellResizeObjects(this.selectObjects.ToArray(), this.GetDispSize());
                }
            }
            // Runs on every mouse-up; it changes the table size only when a target was chosen
            // above.
            this.AdjustSizeOfTable(e, targetObj);

            this.isAllResize = false;
            this.resizeObjs1.Clear();
            this.resizeObjs2.Clear();
            this.resizeObjs3.Clear();
            this.resizeObjs4.Clear();
        }

        /// <summary>
        /// 選択対象のサイズを取得する
        /// </summary>
        /// <returns></returns>
        public SizeF GetDispSize()
        {
            // The active cell's size in mm; the events and resize methods call this, so an active
            // cell must exist.
            return new SizeF((float)this.activeObject.MMWidth, (float)this.activeObject.MMHeight);
        }

        /// <summary>
        /// [訂正版]選択オブジェクトの縦横線太さ設定
        /// </summary>
        /// <param name="value">設定値</param>
        public void SetLine(RObjShape value)
        {
            // Copies the border flags, thicknesses, colors and background transparency of the
            // template shape onto every selected cell, then repaints.
            foreach (RObjShape obj in this.selectObjects)
            {
                obj.LeftLine = value.LeftLine;
                obj.RightLine = value.RightLine;
                obj.TopLine = value.TopLine;
                obj.BottomLine = value.BottomLine;
                obj.DiagonalBT = value.DiagonalBT;
                obj.DiagonalTB = value.DiagonalTB;
                obj.Circle = value.Circle;

                obj.LineSizeLeft = value.LineSizeLeft;
                obj.LineSizeRight = value.LineSizeRight;
                obj.LineSizeTop = value.LineSizeTop;
                obj.LineSizeBottom = value.LineSizeBottom;
                obj.LineSizeDiagonal = value.LineSizeDiagonal;
                obj.LineSizeCircle = value.LineSizeCircle;

                obj.LineColor = value.LineColor;
                obj.BackColor = value.BackColor;

                obj.IsBgTransparent = value.IsBgTransparent;
            }
            this.Parent.Refresh();
        }

        /// <summary>
        /// 選択オブジェクトの設定
        /// </summary>
        /// <param name="obj">選択オブジェクト</param>
        public void SetSelectObject(RObjBase obj)
        {
            // null only clears the active cell and leaves the selection list as it is; any other
            // cell is toggled as a Ctrl-click would toggle it.
            if (obj == null)
            {
                this.activeObject = null;
                return;
            }
            this.SelectObjectControl(true, obj);
        }

        /// <summary>
        /// オブジェクト削除
        /// </summary>
        public void ClearObjects()
        {
            // Disposes every cell and empties both the cell list and the selection.
            for (int i = 0; i < this.objects.Count; i++)
            {
                RObjBase obj = (RObjBase)this.objects[i];
                if (obj != null)
                {
                    obj.Dispose();
                    obj = null;
                }
            }
            this.objects.Clear();
            this.selectObjects.Clear();
        }

        /// <summary>
        /// 代入メソッド
        /// </summary>
        /// <param name="obj">代入するオブジェクト</param>
        /// <exception cref="System.InvalidCastException">
        ///		代入元のオブジェクトにかかわらず例外処理を行う。
        /// </exception>
        public override void Assign(RObjBase obj)
        {
            // Fills the target table from this one: the target's cells are discarded and recreated
            // one by one with the same kinds, in this table's order.
            base.Assign(obj);
            RObjTable lineObj = (RObjTable)obj;
            lineObj.ClearObjects();
            RObjBase activeObj = null;

            foreach (RObjBase item in this.objects)
            {
                RObjBase addObj = this.CreateChildObject(item.Kind, lineObj.Parent, lineObj);
                lineObj.Objects.Add(addObj);
                // The copy of the active cell is held back so it can be selected last and become
                // the target's active cell; other selected cells are added to the target's
                // selection first.
                if (item.Equals(this.activeObject))
                {
                    activeObj = addObj;
                }
                else
                {
                    if (this.selectObjects.IndexOf(item) >= 0)
                    {
                        lineObj.SetSelectObject(addObj);
                    }
                    item.Assign(addObj);
                }
            }
            // activeObj is the active cell's copy, or null when none matched, in which case the
            // target's active cell is simply cleared.
            lineObj.SetSelectObject(activeObj);
            this.activeObject.Assign(activeObj);
        }

        /// <summary>
        /// データ保持
        /// </summary>
        /// <returns>データ配列</returns>
        public override System.Collections.ArrayList SaveData()
        {
            // Appends one nested list holding each cell's saved data after the base data, so
            // LoadData can find it at the index the base returns.
            ArrayList al = base.SaveData();
            ArrayList list = new ArrayList();
            foreach (IRObjTableChild obj in this.objects)
            {
                list.Add(obj.SaveData());
            }
            al.Add(list);
            return al;
        }

        /// <summary>
        /// データ保持
        /// </summary>
        /// <param name="filever">ファイルのバージョン</param>
        /// <returns></returns>
        public virtual int LoadData(string filever, ArrayList al, EnumObjectKind kind)
        {
            // The base returns the index of the first unread entry; the cell list is read there
            // and the returned index points past it.
            int index = base.LoadData(filever, al);
            this.changeKind = kind;
            ClearObjects();
            ArrayList list = (ArrayList)al[index++];
            for (int i = 0; i < list.Count; i++)
            {
                ArrayList data = (ArrayList)list[i];
                // The first element of each cell's data is its kind, which decides the cell class
                // before the rest is loaded.
                RObjBase addObj = this.CreateChildObject((RObjBase.EnumObjectKind)data[0], this.Parent, this);
                this.objects.Add(addObj);
                ((IRObjTableChild)addObj).LoadData(filever, data);
                // Selection is rebuilt from the saved flags; if several cells are flagged as
                // focused, the last one becomes active.
                if (((IRObjTableChild)addObj).IsDrawTableFocus)
                {
                    this.activeObject = addObj;
                    this.selectObjects.Add(addObj);
                }
                else if (((IRObjTableChild)addObj).IsDrawTableSelect)
                {
                    this.selectObjects.Add(addObj);
                }
            }
            // Assigning the properties to themselves runs the overridden setters, which push the
            // table's display states down to the newly loaded cells.
            this.IsDrawSelect = this.IsDrawSelect;
            this.IsDrawFocus = this.IsDrawFocus;
            
            return index;
        }

        /// <summary>
        /// [描画]処理
        /// </summary>
        /// <param name="g">描画先</param>
        /// <param name="dpi">画面の解像度</param>
        /// <param name="printerDpi">プリンタの解像度</param>
        /// <param name="mode">表示モード</param>
        public override void Paint(Graphics g, SizeF dpi, SizeF printerDpi, RGraphPaperPanel.EnumDispMode mode)
        {
            // Sets each cell's drawing offset from the table's position for the display mode, then
            // paints the cell.
            foreach (RObjBase obj in this.objects)
            {
                if (mode == RGraphPaperPanel.EnumDispMode.Layout)
                {
                    // Layout mode: the offset is the table position minus the paper scroll.
                    obj.OffsetX = this.Left - this.Parent.PaperScrollValue.X;
                    obj.OffsetY = this.Top - this.Parent.PaperScrollValue.Y;
                }
                else if (mode == RGraphPaperPanel.EnumDispMode.PreviewLabel ||
                    mode == RGraphPaperPanel.EnumDispMode.PreviewPaper)
                {
                    // Preview modes also add the table's own offsets.
                    obj.OffsetX = this.OffsetX + (this.Left - this.Parent.PaperScrollValue.X);
                    obj.OffsetY = this.OffsetY + (this.Top - this.Parent.PaperScrollValue.Y);
                }
                else
                {
                    // Any other mode converts the table's mm position to pixels at the given dpi
                    // and also passes mm offsets down to the cells.
                    int ofx = CustomClass.RResolution.Mm2PixAtDpi(this.MMLeft, dpi.Width);
                    int ofy = CustomClass.RResolution.Mm2PixAtDpi(this.MMTop, dpi.Height);
                    obj.OffsetX = this.OffsetX + ofx;
                    obj.OffsetY = this.OffsetY + ofy;
                    obj.OffsetMMX = this.OffsetMMX + this.MMLeft;
                    obj.OffsetMMY = this.OffsetMMY + this.MMTop;
                }

                obj.Paint(g, dpi, printerDpi, mode);
            }
        }

        #endregion
    }
}
