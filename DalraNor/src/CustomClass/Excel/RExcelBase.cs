using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace CustomClass.Excel
{
    //列挙型一覧
    //Excel関係、とくにオブジェクトでよく使われる列挙型のみ
    public class RExcelBase
    {
        //COM オブジェクトの場合を考え外部参照を解消する為のメソッド
        public static void ReleaseObject(ref object obj)
        {
            // The finally clears the caller's variable even when the release call throws, so the
            // variable is never left pointing at a released wrapper.
            try
            {
                // Null and non-COM objects are only dropped, not released, so this helper can be
                // called on any field in any state.
                if (obj != null && Marshal.IsComObject(obj))
                {
                    // This lowers the runtime callable wrapper's count by one. Once the count
                    // reaches zero, every other .NET reference to the same wrapper becomes
                    // unusable.
                    Marshal.ReleaseComObject(obj);
                }
            }
            finally
            {
                obj = null;
            }
        }

        //囲み線の線種を指定する
        //Range.Borders の実態である EnumBordersIndex の各定数
        //xlDiagonalDown: 罫線を引くセルの範囲。左上隅のセルから右下隅セルの範囲にある囲み罫線
        //xlDiagonalUp:   罫線を引くセルの範囲。左下隅のセルから右上隅セルの範囲にある囲み罫線
        //xlEdgeBottom:   罫線を引くセルの範囲。セルの下線
        //xlEdgeLeft:     罫線を引くセルの範囲。セルの左線
        //xlEdgeRight:    罫線を引くセルの範囲。セルの右線
        //xlEdgeTop:      罫線を引くセルの範囲。セルの上線
        //xlInsideVertical:   罫線を引くセルの範囲。左右にあるセルの間を走る縦方向の罫線
        //xlInsideHorizontal: 罫線を引くセルの範囲。上下にあるセルの間を走る横方向の罫線
        public enum EnumBordersIndex
        {
            /// <summary>
            /// These are Excel's own constants and are passed through unchanged as the index
            /// argument of Borders.
            /// </summary>
            xlDiagonalDown = 5,
            xlDiagonalUp = 6,
            xlEdgeBottom = 9,
            xlEdgeLeft = 7,
            xlEdgeRight = 10,
            xlEdgeTop = 8,
            xlInsideVertical = 11,
            xlInsideHorizontal = 12
        }

        //罫線の太さを指定する
        //Border.Weight の実態である EnumBroderWeight
        //xlHairline: 細い罫線
        //xlMedium:   中太の罫線
        //xlThick:    太い罫線
        //xlThin:     細い罫線
        public enum EnumBroderWeight 
        { xlMedium = -4138, xlHairline = 1, xlThin = 2, xlThick = 4 }

        //色の指定をする
        //Interior.ColorIndex の実態である EnumColors の各定数
        //xlNone: 無効
        //xlBlack: 黒色
        //xlWhite: 白色
        //xlPink: ピンク色
        //xlOrange: オレンジ色
        //xlLavender: ラベンダー色
        public enum EnumColors
        {
            /// <summary>
            /// These are palette indexes for ColorIndex. -4142 is the same number as
            /// xlLineStyleNone and xlPasteSpecialOperationNone.
            /// </summary>
            xlNone = -4142,
            xlBlack = 1,
            xlWhite = 2,
            xlPink = 38,
            xlOrange = 40,
            xlLavender = 17
        }

        //削除する方向を指定する
        //Range.Delete の実態である EnumDeleteShiftDirection
        //xlShiftToLeft: セル１つ分、左方向に移動
        //xlShiftUp: セル１つ分、上に移動
        public enum EnumDeleteShiftDirection
        {
            /// <summary>
            /// Zero is not an Excel constant. RRange.Delete treats it as "send no Shift argument".
            /// </summary>
            xlNone = 0,
            /// <summary>
            /// These share their numbers with xlToLeft and xlUp in EnumDirection.
            /// </summary>
            xlShiftToLeft = -4159,
            xlShiftUp = -4162
        }

        //方向を指定する
        //Range.End の実態である EnumDirection の各定数
        //xlDown: 下
        //xlToLeft: 左
        //xlToRight: 右
        //xlUp: 上
        public enum EnumDirection 
        { xlDown = -4121, xlToLeft = -4159, xlToRight = -4161, xlUp = -4162 }

        //挿入する方向を指定する
        //Range.Insert の実態である EnumInsertShiftDirection
        //xlShiftToRight: 右方向に１つ分シフトする
        //xlShiftDown: 下方向に１つ分シフトする
        public enum EnumInsertShiftDirection
        {
            /// <summary>
            /// Zero is not an Excel constant. RRange.Insert treats it as "send no Shift argument",
            /// so Excel picks the shift from the range's shape.
            /// </summary>
            xlNone = 0,
            /// <summary>
            /// These share their numbers with xlToRight and xlDown in EnumDirection.
            /// </summary>
            xlShiftToRight = -4161,
            xlShiftDown = -4121
        }

        //線種を指定する
        //Border.LineStyle の実態である EnumLineStyle の各定数
        //xlDash: 破線
        //xlDot: 点線
        //xlDouble: 二重線
        //xlLineStyleNone: 無効
        //xlContinuous: 実線
        //xlDashDot: 点線と破線が順に繰り返される破線
        //xlDashDotDot: 点線と 2 つの点線が順に繰り返される破線
        //xlSlantDashDot: 斜めの破線
        public enum EnumLineStyle
        {
            xlDash = -4115,
            xlDot = -4118,
            xlDouble = -4119,
            xlLineStyleNone = -4142,
            xlContinuous = 1,
            xlDashDot = 4,
            xlDashDotDot = 5,
            xlSlantDashDot = 13
        }

        //データをコピーする方法を指定する
        //Range.PasteSpecial の実態である XlPasteSpecialOperation の各定数
        //xlPasteSpecialOperationNone: 無効
        //xlPasteSpecialOperationAdd: コピー先のセルに加える
        //xlPasteSpecialOperationDivide: コピー先のセルで割る
        //xlPasteSpecialOperationSubtract: コピー先のセルから引く
        //xlPasteSpecialOperationMultiply: コピー先のセルに掛ける
        public enum EnumPasteSpecialOperation
        {
            xlPasteSpecialOperationNone = -4142,
            xlPasteSpecialOperationAdd = 2,
            xlPasteSpecialOperationDivide = 5,
            xlPasteSpecialOperationSubtract = 3,
            xlPasteSpecialOperationMultiply = 4
        }

        //Range.PasteSpecialメソッドの実行時にどのセル情報を貼付けるかを指定する
        //Range.PasteSpecial の実態である XlPasteType の各定数
        //xlPasteAllExceptBorders: すべて貼付け、罫線以外
        //xlPasteAll: 範囲全体を貼付け
        //xlPasteFormats: 書式をコピーして貼付け
        //xlPasteFormulas: 数式をコピーして貼付け
        //xlPasteComments: 範囲をコピーしてコメント貼付け
        //xlPasteValues: 値をコピーして貼付け
        public enum EnumPasteType
        {
            xlPasteAllExceptBorders = 7,
            xlPasteAll              = -4104,
            xlPasteFormats = -4122,
            xlPasteFormulas = -4123,
            xlPasteComments = -4144,
            xlPasteValues = -4163
        }

        //値を取得する時のセルのデータタイプを指定する
        //Range.Value の実態である EnumRangeValueDataType の各定数
        //xlRangeValueDefault: 初期値
        //xlRangeValueXMLSpreadsheet: XML Spreadsheet 形式に基づいて xml 文字列として返される
        //xlRangeValueMSPersistXML: Microsoft Persistence 形式に基づいて xml 文字列として返される
        public enum EnumRangeValueDataType
        {
            /// <summary>
            /// RRange.getValue passes this as the optional argument of Value. 10 gives the ordinary
            /// value, and 11 and 12 give XML text.
            /// </summary>
            xlRangeValueDefault = 10,
            xlRangeValueXMLSpreadsheet = 11,
            xlRangeValueMSPersistXML = 12
        }

        //ワークシートを追加するときの追加位置を指定する
        //Excel.Sheets.Add の実態である EnumSheetsAdd の各定数
        //xlBefore: 指定されたシートの前に新しいシートを追加する
        //xlAfter: 指定されたシートの後に新しいシートを追加する
        public enum EnumSheetsAdd { xlBefore, xlAfter }

        //特定のセルを取得する時のタイプを指定する
        //Range.SpecialCells の実態である EnumSpecialCells の各定数
        //xlCellTypeLastCell: シートで一番最後に操作を行ったセル
        public enum EnumSpecialCells
        {
            /// <summary>
            /// RRange.SpecialCells passes this as the Type argument, with the Value argument
            /// omitted.
            /// </summary>
            xlCellTypeLastCell = 11
        }

        //Excelバージョンを指定する
        //ファイルの各種保存情報等のタイプを指定する
        //xlExcel8: Microsoft Excel 97、2000、2002 のフォーマット
        //参照先：http://msdn.microsoft.com/ja-jp/library/office/ff837529%28v=office.15%29.aspx
        public enum EnumVersion
        {
            /// <summary>
            /// This is Excel's file-format number for the binary .xls format.
            /// </summary>
            xlExcel8 = 56
        }
    }
}
