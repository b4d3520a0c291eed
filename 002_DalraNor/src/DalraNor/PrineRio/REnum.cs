namespace DalraNor.PrineRio
{
	/// <summary>
	/// Enumerations shared by the barcode settings UI. Several of them carry the raw RQRCode
	/// constants so that a cast to int can be passed straight to the native library.
	/// </summary>
	public class REnum
	{
		public REnum()
		{
		}
		/// <summary>
		/// The values are the library's mode bit values 0, 1, 2, 4 and 8, not a sequence. Do not
		/// renumber them.
		/// </summary>
		public enum EnumMode
		{
			Auto = RQRCode.RQR_MODE_AUTO,
			Number = RQRCode.RQR_MODE_NUM,
			AlphaNumber = RQRCode.RQR_MODE_ALPHANUM,
			Bit8 = RQRCode.RQR_MODE_8BIT,
			Ideograp = RQRCode.RQR_MODE_IDEOGRP
		}
		/// <summary>
		/// The library orders the levels M=0, L=1, H=2, Q=3, so the numeric order of this enum does
		/// not follow the strength of error correction.
		/// </summary>
		public enum EnumLevel
		{
			L = RQRCode.RQR_LV_L,
			M = RQRCode.RQR_LV_M,
			Q = RQRCode.RQR_LV_Q,
			H = RQRCode.RQR_LV_H
		}
		public enum EnumBarcode
		{
			JAN = 0,
			UPC = 1,
			NW7 = 2,
			ITF = 3,
			CODE39 = 4,
			CODE128 = 5,
			GS1_128 = 6,
			GS1DATABAR = 7,
			QR = 8,
			YUBAR = 9
		}
		/// <summary>
		/// Flat list of every barcode variant. MAXLENGTH must stay last because it serves as the
		/// count of real entries.
		/// </summary>
		public enum EnumBarcodes
		{
			JAN13 = 0, JAN13ADDON, JAN8,
			UPC_A, UPC_E,
			NW7,
			ITF, ITF14, 
			CODE39, CODE128, MEDICAL128, CONVENIENCE128,
			GS1DATABAR, GS1TRUNCATED, GS1STACKED, GS1OMNISTACKED, GS1LIMITED, GS1EXPANDED, GS1EXPSTACKED,
			YUBAR,
			AUTO128, SSCC,
			MAXLENGTH
		}
		public enum EnumQROption
		{
			QR = 0,
			GS1QR = 1
		}
		public enum EnumJanOption
		{
			JAN13 = 0,
			JAN13ADDON = 1,
			JAN8 = 2
		}
		public enum EnumUpcOption
		{
			UPC_A = 0,
			UPC_E = 1
		}
		public enum EnumItfOption
		{
			ITF = 0,
			ITF14 = 1
		}
		public enum EnumGS1_128Option
		{
			Medical = 0,
			Convenience = 1,
			Sscc = 2,
			Auto = 3
		}
		public enum EnumGS1DataBarOption
		{
			Omnidirectional = 0,
			Truncated = 1,
			Stacked = 2,
			StackedOmnidirectional = 3,
			Limited = 4,
			Expanded = 5,
			ExpandedStacked = 6
		}
		/// <summary>
		/// Off and On map to the library's values 1 and 2, not 0 and 1.
		/// </summary>
		public enum EnumEncryption
		{
			Off = RQRCode.RQR_ENCRYPTION_OFF,
			On = RQRCode.RQR_ENCRYPTION_ON
		}
		public enum EnumCharEx
		{
			Off = RQRCode.RQR_CHAR_EX_OFF,
			On = RQRCode.RQR_CHAR_EX_ON
		}
	}
	
}
