/*
 * Declares a barcode input entered directly as two data strings, with integer barcode settings, an
 * input length and a validation step that implementers provide.
 */
namespace DalraNor.PrineRio.BarcodeInput
{
    interface IBarcodeInput
    {
        int BarcodeOption { get; set; }     // バーコードのオプション設定
        int CheckDigit { get; set; }        // チェックデジット
        int StartCode { get; set; }         // スタートコード
        int StopCode { get; set; }          // ストップコード
        int Seguments { get; set; }         //　セグメント数
        int DataInputLength { get; set; }   // データ1の入力文字数

        string Data1 { get; set; }          //　データ1
        string Data2 { get; set; }          //　データ2

        void VerifyInputData();             // 入力データの妥当性をチェックする
    }
}
