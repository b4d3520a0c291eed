/*
 * Holds the size settings for one barcode as fourteen settable properties and starts them at fixed
 * defaults. Two instances count as equal only when every property matches. Assign copies all
 * fourteen values into another instance. SaveData packs them into an ArrayList in a fixed order,
 * and LoadData reads such a list back by position. The order LoadData reads in depends on the file
 * version string it is given, so SaveData and LoadData must keep the same property order for a
 * list to round-trip.
 */
using System.Collections;

namespace DalraNor.PrineRio.GraphPaper{
    /// <summary>
    /// バーコードのサイズ記憶用クラス
    /// </summary>
    public class RObjBarcodeSize : System.IEquatable<RObjBarcodeSize>{

//バージョン
private const string version = "1.02";
/// <summary>
/// Returns the constant "1.02" regardless of instance state; because it is virtual, a derived class
/// can report another value.
/// </summary>
public virtual string Version {
    get {
    return version;
    }
}

/* バーコードサイズ */
public enum EnumSettingKind{        /* サイズ入力種別 */
/// <summary>
/// The constructor starts SettingKind at this value; SaveData stores the boxed enum, and LoadData
/// unboxes it back to this type.
/// </summary>
Easy,                               /*　かんたん入力    */
Details,                            /* 詳細許料入力 */
WholeSize,                          /* バーコード外形寸法許料入力  */
}

public virtual EnumSettingKind SettingKind {get;set;} /* サイズ入力種別 */
public virtual int             EasySize {get;set; }		/* サイズ入力 */
public virtual double          ModuleWidth {get;set;}	/* モジュール寸法 */
/// <summary>
/// Lists with a version string below "2.00" do not contain this value, so LoadData leaves it as it
/// was.
/// </summary>
public virtual double          WholeSize {get;set;}		/* バーコード外形寸法 */
public virtual double          BacodeHeight {get;set;}	/* バーコード高さ */
public virtual double          SeparatorHeight {get;set;}	/* 区切り記号高さ */
public virtual double          Bacode2DHeight {get;set;}	/* バーコード高さ(2次元) */
public virtual double          StackSeparatorHeight {get;set;}	/* 1次元積層符号の区切り記号(セグメント区切り)高さ */
public virtual double          StackHeight {get;set;}	/* 1次元積層符号の高さ(セグメント高さ) */
/// <summary>
/// LoadData sets this to 22 for "1.00" and "1.01" lists, while the constructor starts it at 0.
/// </summary>
public virtual int             Seguments {get;set;}	/* 1次元積層符号の区切り位置セグメント文字数 */
public virtual double          NW {get;set;}			/* 細バーN/W */
public virtual double          Gap {get;set;}			/* 細線ギャップ */
public virtual int             Correct {get;set;}		/* 誤り訂正レベル */
public virtual double          QuietZone {get;set;}		/* 余白エリア幅 */


/// <summary>
/// コンストラクタ
/// </summary>
public RObjBarcodeSize(){
    // A fresh instance keeps these defaults for any value LoadData does not read, such as
    // WholeSize 32.0 when the version is below "2.00".
    SettingKind      = EnumSettingKind.Easy; /* サイズ入力種別 */
    EasySize         = 0;      /* サイズ入力 */
    ModuleWidth      = 0.33;   /* モジュール寸法 */
    WholeSize        = 32.0;   /* バーコード外形寸法 */
    BacodeHeight     = 26.57;  /* バーコード高さ */
    SeparatorHeight  = 0.33;   /* 区切り記号高さ */
    Bacode2DHeight   = 26.57;  /* バーコード2次元高さ */
    StackSeparatorHeight = 26.57; /* 1次元積層符号の区切り記号(セグメント区切り)高さ */
    StackHeight      = 26.57;  /* 1次元積層符号の高さ(セグメント高さ) */
    Seguments        = 0;      /* 1次元積層符号の区切り位置セグメント文字数 */
    NW               = 2.5;    /* 細バーN/W */
    Gap              = 0.33;   /* 細線ギャップ */
    Correct          = 0;      /* 誤り訂正レベル */
    QuietZone        = 0.0;    /* 余白エリア幅 */
}

/**
*    同一内容判定
*    @param other 比較対象
*/
public bool Equals(RObjBarcodeSize other) {
    // A null argument is never equal, and this check keeps the property reads below from throwing.
    if (other == null) {
        return false;
    }
    // The chain starts from true so that every property line has the same && form, and evaluation
    // stops at the first mismatch. double.Equals treats NaN as equal to NaN, so two instances
    // holding NaN in the same property still compare equal.
    return
    true
    /* サイズ入力種別 */
        &&  other.SettingKind.Equals(this.SettingKind)
    /* バーコードサイズ */
    /* サイズ入力 */
        &&  other.EasySize.Equals(this.EasySize)
    /* モジュール寸法 */
        &&  other.ModuleWidth.Equals(this.ModuleWidth)
    /* バーコード外形寸法 */
        &&  other.WholeSize.Equals(this.WholeSize)
    /* バーコード高さ */
        &&  other.BacodeHeight.Equals(this.BacodeHeight)
    /* 区切り記号高さ */
        &&  other.SeparatorHeight.Equals(this.SeparatorHeight)
    /* バーコード2次元高さ */
        &&  other.Bacode2DHeight.Equals(this.Bacode2DHeight)
    /* 1次元積層符号の区切り記号(セグメント区切り)高さ */
        &&  other.StackSeparatorHeight.Equals(this.StackSeparatorHeight)
    /* 1次元積層符号の高さ(セグメント高さ) */
        &&  other.StackHeight.Equals(this.StackHeight)
    /* 1次元積層符号の区切り位置セグメント文字数 */
        &&  other.Seguments.Equals(this.Seguments)
    /* 細バーN/W */
        &&  other.NW.Equals(this.NW)
    /* 細線ギャップ */
        &&  other.Gap.Equals(this.Gap)
    /* 誤り訂正レベル */
        &&  other.Correct.Equals(this.Correct)
    /* 余白エリア幅 */
        &&  other.QuietZone.Equals(this.QuietZone)
    ;
}


/**
*    同一内容判定
*    @param obj 比較対象
*/
public override bool Equals(object obj) {

    // The runtime types must match exactly, so a derived instance and a base instance never
    // compare equal here even when all their properties match.
    if (obj == null || this.GetType() != obj.GetType()) {
        return false;
    }
    return Equals((RObjBarcodeSize)obj);
}

/// <summary>
/// HashCode作成
/// </summary>
public override int GetHashCode() {
    // XORs the hash of each property, so instances that are equal under Equals get equal hashes.
    // Any property used here must also be compared in Equals, or equal instances could hash
    // differently.
    return
    /* サイズ入力種別 */
            SettingKind.GetHashCode()
    /* バーコードサイズ */
    /* サイズ入力 */
        ^   EasySize.GetHashCode()
    /* モジュール寸法 */
        ^   ModuleWidth.GetHashCode()
    /* バーコード外形寸法 */
        ^   WholeSize.GetHashCode()
    /* バーコード高さ */
        ^   BacodeHeight.GetHashCode()
    /* 区切り記号高さ */
        ^   SeparatorHeight.GetHashCode()
    /* バーコード2次元高さ */
        ^   Bacode2DHeight.GetHashCode()
    /* 1次元積層符号の区切り記号(セグメント区切り)高さ */
        ^   StackSeparatorHeight.GetHashCode()
    /* 1次元積層符号の高さ(セグメント高さ) */
        ^   StackHeight.GetHashCode()
    /* 1次元積層符号の区切り位置セグメント文字数 */
        ^   Seguments.GetHashCode()
    /* 細バーN/W */
        ^   NW.GetHashCode()
    /* 細線ギャップ */
        ^   Gap.GetHashCode()
    /* 誤り訂正レベル */
        ^   Correct.GetHashCode()
    /* 余白エリア幅 */
        ^   QuietZone.GetHashCode()
    ;
}

/// <summary>
/// 情報をオブジェクトへコピー(同一クラスで使用)
/// </summary>
/// <param name="obj">コピー先</param>
public virtual void Assign(RObjBarcodeSize obj) {
    /* サイズ入力種別 */
    obj.SettingKind      = this.SettingKind;
    /* バーコードサイズ */       
    /* サイズ入力 */
    obj.EasySize         = this.EasySize;
    /* モジュール寸法 */
    obj.ModuleWidth      = this.ModuleWidth;
    /* バーコード外形寸法 */
    obj.WholeSize        = this.WholeSize;
    /* バーコード高さ */
    obj.BacodeHeight     = this.BacodeHeight;
    /* 区切り記号高さ */
    obj.SeparatorHeight  = this.SeparatorHeight;
    /* バーコード2次元高さ */
    obj.Bacode2DHeight   = this.Bacode2DHeight;
    /* 1次元積層符号の区切り記号(セグメント区切り)高さ */
    obj.StackSeparatorHeight = this.StackSeparatorHeight;
    /* 1次元積層符号の高さ(セグメント高さ) */
    obj.StackHeight      = this.StackHeight;
    /* 1次元積層符号の区切り位置セグメント文字数 */
    obj.Seguments        = this.Seguments;
    /* 細バーN/W */
    obj.NW               = this.NW;
    /* 細線ギャップ */
    obj.Gap              = this.Gap;
    /* 誤り訂正レベル */
    obj.Correct          = this.Correct;
    /* 余白エリア幅 */
    obj.QuietZone        = this.QuietZone;
}

/// <summary>
/// ALに情報を格納
/// </summary>
public virtual ArrayList SaveData(){
    // Every entry is boxed and added on every call, fourteen in all. The list therefore matches
    // LoadData's layout only for a version of "2.00" or later, which excludes "1.00" and "1.01".
    ArrayList al = new ArrayList();

    /* サイズ入力種別 */
    /* バーコードサイズ */       
    /* サイズ入力 */
    /* モジュール寸法 */
    /* バーコード寸法 */
    /* バーコード高さ */
    /* 区切り記号高さ */
    /* バーコード2次元高さ */
    /* 1次元積層符号の区切り記号(セグメント区切り)高さ */
    /* 1次元積層符号の高さ(セグメント高さ) */
    /* 1次元積層符号の区切り位置セグメント文字数 */
    /* N/W */
    /* ギャップ */
    /* 誤り訂正レベル */
    /* 余白 */
    al.Add(SettingKind);
    al.Add(EasySize);
    al.Add(ModuleWidth);
    al.Add(WholeSize);
    al.Add(BacodeHeight);
    al.Add(SeparatorHeight);
    al.Add(Bacode2DHeight);
    al.Add(StackSeparatorHeight);
    al.Add(StackHeight);
    al.Add(Seguments);
    al.Add(NW);
    al.Add(Gap);
    al.Add(Correct);
    al.Add(QuietZone);
    return al;
}

/// <summary>
/// ALから情報を復元
/// </summary>
public virtual void LoadData(string filever, ArrayList al){
    // Position of the next entry to read; every read advances it, so an entry missing from an
    // older layout shifts all later positions.
    int alno = 0;               /* AL先頭からのパラメータ番号 */

    /* サイズ入力種別 */
    /* バーコードサイズ */
    /* サイズ入力 */
    /* モジュール寸法 */
    /* バーコード寸法 */
    /* バーコード高さ */
    /* 区切り記号高さ */
    /* バーコード2次元高さ */
    /* 1次元積層符号の区切り記号(セグメント区切り)高さ */
    /* 1次元積層符号の高さ(セグメント高さ) */
    /* 1次元積層符号の区切り位置セグメント文字数 */
    /* N/W */
    /* ギャップ */
    /* 誤り訂正レベル */
    /* 余白 */
    SettingKind      = (EnumSettingKind)al[alno++];
    EasySize         = (int)al[alno++];
    ModuleWidth      = (double)al[alno++];
    // This is a string comparison, not a numeric one. "1.02" sorts below "2.00", so WholeSize is
    // skipped; "10.0" also sorts below "2.00".
    if (filever.CompareTo("2.00") >= 0) {
    WholeSize        = (double)al[alno++];
    }
    BacodeHeight     = (double)al[alno++];
    // Lists from "1.00" and "1.01" lack these five entries, so they are set to fixed values
    // without advancing alno. Traced entry counts: "1.00" reads 8 entries, "1.02" reads 13
    // (WholeSize skipped), and "2.00" reads all 14.
    if (filever == "1.00" || filever == "1.01") {
    SeparatorHeight  = 0.0;
    Bacode2DHeight   = 0.0;
    StackSeparatorHeight = 0.0;
    StackHeight      = 0.0;
    Seguments        = 22;
    } else {
    SeparatorHeight  = (double)al[alno++];
    Bacode2DHeight   = (double)al[alno++];
    StackSeparatorHeight = (double)al[alno++];
    StackHeight      = (double)al[alno++];
    Seguments        = (int)al[alno++];
    }
    // If the list is shorter than the chosen layout, the ArrayList indexer throws
    // ArgumentOutOfRangeException here or earlier. An entry boxed as a different type throws
    // InvalidCastException on unboxing.
    NW               = (double)al[alno++];
    Gap              = (double)al[alno++];
    Correct          = (int)al[alno++];
    QuietZone        = (double)al[alno++];
}

    }
}
