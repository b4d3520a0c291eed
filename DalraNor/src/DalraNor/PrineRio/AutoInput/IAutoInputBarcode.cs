/*
 * Declares a barcode input whose data comes from a numbered sequence. Implementers expose the
 * barcode settings and sequence values as get/set properties and supply the calculation and
 * validation steps. Nothing here fixes ranges or a call order.
 */
namespace DalraNor.PrineRio.AutoInput
{
    interface IAutoInputBarcode
    {
        int BarcodeOption { get; set; }     // バーコードのオプション設定
        int CheckDigit { get; set; }        // チェックデジット
        int StartCode { get; set; }         // スタートコード
        int StopCode { get; set; }          // ストップコード
        string HeadStr { get; set; }        // 付加データ
        int StartNum { get; set; }          // 開始番号
        int Format { get; set; }            // フォーマット
        int IncNum { get; set; }            // 増加率
        int AddNum { get; set; }            // 追加データ
        int CopyNum { get; set; }           // １連の数

        int Seguments { get; set; }         //　セグメント数
        string Data2 { get; set; }          //　データ2

        void SetCalcNum();                  // 計算により開始番号、追加数を算出する
        void VerifyInputData();             // 入力データの妥当性をチェックする
    }
}
