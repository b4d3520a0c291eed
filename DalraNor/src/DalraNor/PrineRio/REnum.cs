/*
 * Defines the option enumerations and length constants for barcode and QR settings. Several enums
 * take their values from RQRCode and RPrineRio constants, so casting a member to int yields the
 * code those libraries expect, as SetPixcelInfoPrint does with Mode and Level. The rest number
 * list positions or option indexes from zero.
 */
namespace DalraNor.PrineRio
{
	public class REnum
	{
		public REnum()
		{
		}
		/// <summary>
		/// Values 0, 1, 2, 4 and 8 match the RQRCode mode codes and are passed to the library as
		/// Mode.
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
		/// Members follow the library codes, not declaration order: L is 1, M is 0, H is 2 and Q is
		/// 3.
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
		/// Members count up from 0 with no gaps, so MAXLENGTH is 22, the number of kinds above it.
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
		/// Off is 1 and On is 2 here and in EnumCharEx, so a zero default value matches neither
		/// member.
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
			/// <summary>
		/// Check digit kinds of each barcode; the values are the library's SBAR_CD_* codes.
		/// </summary>
		public enum EnumCheckDigitJAN
		{
			GENERAL = RPrineRio.SBAR_CD_MOD10
		}
		public enum EnumCheckDigitUPC
		{
			GENERAL = RPrineRio.SBAR_CD_MOD10_RUNES,
			OFFICIAUL = RPrineRio.SBAR_CD_MOD11
		}
		public enum EnumCheckDigitNW7
		{
			GENERAL = RPrineRio.SBAR_CD_NONE,
			CODE_CHECK_A = RPrineRio.SBAR_CD_MOD16,
			CODE_CHECK_B = RPrineRio.SBAR_CD_7CHECK_DR,
			CODE_CHECK_C = RPrineRio.SBAR_CD_7CHECK_DSR,
			CODE_CHECK_D = RPrineRio.SBAR_CD_9CHECK_DR,
			CODE_CHECK_E = RPrineRio.SBAR_CD_9CHECK_DSR
		}
		public enum EnumCheckDigitITF
		{
			GENERAL = RPrineRio.SBAR_CD_NONE,
			USER = RPrineRio.SBAR_CD_MOD10
		}
		public enum EnumCheckDigitCode39
		{
			GENERAL = RPrineRio.SBAR_CD_NONE,
			CODE_CHECK_D = RPrineRio.SBAR_CD_MOD43,
			CODE_CHECK_C = RPrineRio.SBAR_CD_ASCII
		}
		/// <summary>
		/// Check digit choices as list indexes of the host's control.
		/// </summary>
		public enum EnumCheckDigitControl
		{
			GENERAL = 0,
			UPC = 1,
			OFFICIAL = 2,
			/// <summary>
			/// Several names share a value: UPC, CHECK_A and USER are 1, and OFFICIAL and CHECK_B
			/// are 2, so a value identifies a choice only together with its barcode kind.
			/// </summary>
			CHECK_A = 1, CHECK_B, CHECK_C, CHECK_D, CHECK_E,
			USER = 1
		}
		/// <summary>
		/// Medical GS1-128 versions, as the GS1-128 option values.
		/// </summary>
		public enum EnumMedical128Ops
		{
			/// <summary>
			/// VER2 is 0 and VER3 is 3, so either casts straight to a GS1-128 option.
			/// </summary>
			VER2 = EnumGS1_128Option.Medical,
			VER3 = EnumGS1_128Option.Auto
		}
		/// <summary>
		/// GS1 DataBar kinds, as the DataBar option values.
		/// </summary>
		public enum EnumGS1DATABAR
		{
			BARCODE_OMNIDIR = EnumGS1DataBarOption.Omnidirectional,
			BARCODE_TRUNCATED = EnumGS1DataBarOption.Truncated,
			BARCODE_STACKED = EnumGS1DataBarOption.Stacked,
			BARCODE_LIMITED = EnumGS1DataBarOption.Limited,
			BARCODE_EXPANDED = EnumGS1DataBarOption.Expanded
		}
		public const int DATA_LENGTH_UPCA_WITHOUT_CD = 11;
		public const int DATA_LENGTH_UPCE_WITHOUT_CD = 7;
		public const int DATA_LENGTH_YUBAR_DEF1 = 7;
	}
	
}
