namespace QRGenerator
{
    /// <summary>
    /// レジストリキー用
    /// </summary>
    static class DefRegistryKey
    {
        /// <summary>
        /// レジストリ用ディレクトリ
        /// </summary>
        public const string RegDir = @"Software\Melvatec\BarcodeDotImageV1.0\";
        /// <summary>
        /// レジストリ上のオプションディレクトリ
        /// </summary>
        public const string RegOption = RegDir + @"Option";
        #region QRコード用RegistryKey
        /// <summary>
        /// QRコードファイル形式
        /// </summary>
        public const string RegQRFileType = "QRFileType"; 
        /// <summary>
        /// QRコードファイルビットデプス
        /// </summary>
        public const string RegQRColorBit = "QRColorBit"; 
        /// <summary>
        /// QRコードセルの色
        /// </summary>
        public const string RegQRColorCell = "QRCellColor"; 
        /// <summary>
        /// QRコード解像度
        /// </summary>
        public const string RegQRDpiWidth = "QRDpi"; 
        /// <summary>
        /// QRコードファイル背景色
        /// </summary>
        public const string RegQRColorBG = "QRBGColor";
        /// <summary>
        /// QRコードエラー訂正レベル
        /// </summary>
        public const string RegQRLV = "QRLevel"; 
        /// <summary>
        /// QRコードバージョン
        /// </summary>
        public const string RegQRVer = "QRVersion"; 
        /// <summary>
        /// QRコードモード
        /// </summary>
        public const string RegQRMode = "QRMode"; 
        /// <summary>
        /// QRコードドット径ピクセル
        /// </summary>
        public const string RegQRSizePix = "QRCellSizePix"; 
        /// <summary>
        /// QRコードドット径mm
        /// </summary>
        public const string RegQRSizeMm = "QRCellSizeMm"; 
        /// <summary>
        /// QRコードクワイエットゾーン
        /// </summary>
        public const string RegQRQuietZone = "QRQuietZone"; 
        /// <summary>
        /// QRコード入力ファイル
        /// </summary>
        public const string RegQRIn = "QRInPath"; 
        /// <summary>
        /// QRコードシート
        /// </summary>
        public const string RegQRSheet = "QRSheet"; 
        /// <summary>
        /// QRコード列
        /// </summary>
        public const string RegQRColumn = "QRColumn";
        /// <summary>
        /// QRファイル名指定時のファイル名に使用する列
        /// </summary>
        public const string RegQRFileNameColumn = "QRColumnFileName";
        /// <summary>
        /// QRコード一括生成で自動的にファイル名を付けるかどうか
        /// </summary>
        public const string RegQRIsAutoFileName = "QRIsAutoFileName";
        /// <summary>
        /// QRコード開始行
        /// </summary>
        public const string RegQRStartRow = "QRStartRow";
        /// <summary>
        /// QRコードファイル出力先
        /// </summary>
        public const string RegQROut = "QROutPath";
        #endregion
        #region GS1DataBar用RegistryKey
        /// <summary>
        /// GS1DataBarファイル形式
        /// </summary>
        public const string RegGS1FileType = "GS1FileType"; 
        /// <summary>
        /// GS1DataBarファイルビットデプス
        /// </summary>
        public const string RegGS1ColorBit = "GS1ColorBit"; 
        /// <summary>
        /// GS1DataBarバーの色
        /// </summary>
        public const string RegGS1ColorBar = "GS1BarColor"; 
        /// <summary>
        /// GS1DataBar背景色
        /// </summary>
        public const string RegGS1ColorBG = "GS1BGColor"; 
        /// <summary>
        /// GS1DataBar解像度
        /// </summary>
        public const string RegGS1Dpi = "GS1Dpi"; 
        /// <summary>
        /// GS1DataBarタイプ
        /// </summary>
        public const string RegGS1Type = "GS1Type"; 
        /// <summary>
        /// GS1DataBarセグメント数
        /// </summary>
        public const string RegGS1Segument = "GS1Segument"; 
        /// <summary>
        /// GS1DataBarクワイエットゾーン
        /// </summary>
        public const string RegGS1QuietZonePix = "GS1QuietZonePix"; 
        /// <summary>
        /// GS1DataBarクワイエットゾーン
        /// </summary>
        public const string RegGS1QuietZoneMm = "GS1QuietZoneMm"; 
        /// <summary>
        /// GS1DataBarモジュール幅ピクセル
        /// </summary>
        public const string RegGS1ModuleWidthPix = "GS1ModuleWidthPix"; 
        /// <summary>
        /// GS1DataBarモジュール幅mm
        /// </summary>
        public const string RegGS1ModuleWidthMm = "GS1ModuleWidthMm"; 
        /// <summary>
        /// GS1DataBarの高さピクセル
        /// </summary>
        public const string RegGS1HeightPix = "GS1HeightPix"; 
        /// <summary>
        /// GS1DataBarの高さmm
        /// </summary>
        public const string RegGS1HeightMm = "GS1HeightMm"; 
        /// <summary>
        /// 区切りの高さピクセル
        /// </summary>
        public const string RegGS1HeightSepPix = "GS1HeightSepPix"; 
        /// <summary>
        /// 区切りの高さｍｍ
        /// </summary>
        public const string RegGS1HeightSepMm = "GS1HeightSepMm"; 
        /// <summary>
        /// 2次元データの高さピクセル
        /// </summary>
        public const string RegGS1Height2DPix = "GS1Height2DPix"; 
        /// <summary>
        /// 2次元データの高さｍｍ
        /// </summary>
        public const string RegGS1Height2DMm = "GS1Height2DMm"; 
        /// <summary>
        /// スタック下部の区切りピクセル
        /// </summary>
        public const string RegGS1StackSepPix = "GS1StackSepPix"; 
        /// <summary>
        /// スタック下部の区切りmm
        /// </summary>
        public const string RegGS1StackSepMm = "GS1StackSepMm"; 
        /// <summary>
        /// スタック下部の区切り文字ピクセル
        /// </summary>
        public const string RegGS1StackUnderPix = "GS1StackUnderPix"; 
        /// <summary>
        /// スタック下部の区切り文字mm
        /// </summary>
        public const string RegGS1StackUnderMm = "GS1StackUnderMm";
        /// <summary>
        /// GS1DataBar入力ファイル
        /// </summary>
        public const string RegGS1In = "GS1InPath"; 
        /// <summary>
        /// GS1DataBarシート
        /// </summary>
        public const string RegGS1Sheet = "GS1Sheet"; 
        /// <summary>
        /// GS1DataBar列
        /// </summary>
        public const string RegGS1Column = "GS1Column";
        /// <summary>
        /// エキスパンドであるか否か
        /// </summary>
        public const string RegIs2D = "Is2D";
        /// <summary>
        /// 2次元データカラム
        /// </summary>
        public const string Reg2DColumn = "Column2D";
        /// <summary>
        /// GS1ファイル名指定時のファイル名に使用する列
        /// </summary>
        public const string RegGS1FileNameColumn = "GS1ColumnFileName";
        /// <summary>
        /// GS1一括生成で自動的にファイル名を付けるかどうか
        /// </summary>
        public const string RegGS1IsAutoFileName = "GS1IsAutoFileName";
        /// <summary>
        /// GS1開始行
        /// </summary>
        public const string RegGS1StartRow = "GS1StartRow";
        /// <summary>
        /// GS1DataBarファイル出力先
        /// </summary>
        public const string RegGS1Out = "GS1OutPath"; 
        #endregion
        #region Jan用RegistryKey
        /// <summary>
        /// Janファイル形式
        /// </summary>
        public const string RegJanFileType = "JanFileType"; 
        /// <summary>
        /// JanファイルビットデプスRegistryKey
        /// </summary>
        public const string RegJanColorBit = "JanColorBit"; 
        /// <summary>
        /// Janバーの色RegistryKey
        /// </summary>
        public const string RegJanColorBar = "JanBarColor"; 
        /// <summary>
        /// Jan背景色RegistryKey
        /// </summary>
        public const string RegJanColorBG = "JanBGColor"; 
        /// <summary>
        /// Jan解像度RegistryKey
        /// </summary>
        public const string RegJanDpi = "JanDpi"; 
        /// <summary>
        /// Janチェックディジットの取り扱いRegistryKey
        /// </summary>
        public const string RegJanCheckDigit = "JanCheckDigit"; 
        /// <summary>
        /// フラット版RegistryKey
        /// </summary>
        public const string RegJanFlat = "JanFlat"; 
        /// <summary>
        /// 下部文字をだす/出さないのRegistryKey
        /// </summary>
        public const string RegJanUnderString = "JanUnderString"; 
        /// <summary>
        /// JanクワイエットゾーンRegistryKey
        /// </summary>
        public const string RegJanQuietZonePix = "JanQuietZonePix"; 
        /// <summary>
        /// JanクワイエットゾーンRegistryKey
        /// </summary>
        public const string RegJanQuietZoneMm = "JanQuietZoneMm"; 
        /// <summary>
        /// Janサイズ見開きかどうかRegistryKey
        /// </summary>
        public const string RegJanSize = "JanSize"; 
        /// <summary>
        /// Janモジュール幅ピクセルRegistryKey
        /// </summary>
        public const string RegJanModuleWidthPix = "JanModuleWidthPix"; 
        /// <summary>
        /// Janモジュール幅mmRegistryKey
        /// </summary>
        public const string RegJanModuleWidthMm = "JanModuleWidthMm"; 
        /// <summary>
        /// Janのバーの高さピクセルRegistryKey
        /// </summary>
        public const string RegJanHeightPix = "JanHeightPix"; 
        /// <summary>
        /// Janのバーの高さmmRegistryKey
        /// </summary>
        public const string RegJanHeightMm = "JanHeightMm"; 
        /// <summary>
        /// Jan入力ファイルRegistryKey
        /// </summary>
        public const string RegJanIn = "JanInPath"; 
        /// <summary>
        /// JanシートRegistryKey
        /// </summary>
        public const string RegJanSheet = "JanSheet"; 
        /// <summary>
        /// Jan列RegistryKey
        /// </summary>
        public const string RegJanColumn = "JanColumn";
        /// <summary>
        /// Janファイル名に使用する列データ
        /// </summary>
        public const string RegJanFileNameColumn = "JanColumnFileName";
        /// <summary>
        /// Jan一括生成で自動的にファイル名を付けるかどうか
        /// </summary>
        public const string RegJanIsAutoFileName = "JanIsAutoFileName";
        /// <summary>
        /// Jan開始行
        /// </summary>
        public const string RegJanStartRow = "JanStartRow";
        /// <summary>
        /// Janファイル出力先RegistryKey
        /// </summary>
        public const string RegJanOut = "JanOutPath";
        #endregion
        #region 任意の色
        /// <summary>
        /// 保存をしている色RegisltryKey
        /// </summary>
        public const string RegMakeColor = "MakeColors";
        #endregion
    }
}
