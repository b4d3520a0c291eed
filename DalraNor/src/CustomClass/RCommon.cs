/*
 * Static helpers for a WinForms app: reading and writing values under HKEY_CURRENT_USER, turning a
 * window's redraw off and on through WM_SETREDRAW, saving and restoring the clipboard, and
 * converting float to double through its text form. BackupClipboard and RestoreClipboard share one
 * static slot, so a second backup overwrites the first.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Data;
using System.Security.Cryptography;

namespace CustomClass
{
	/// <summary>RCommon クラスの概要説明です。</summary>
	public static class RCommon
	{
		public const int WM_SETREDRAW = 11;
		public const int Win32False = 0;
		public const int Win32True = 1;

		/// <summary>クリップボード内容を一時退避するワーク</summary>
		private static IDataObject backupClibboardData = null;

		#region Win32API

		[DllImport("user32.dll", CharSet = CharSet.Auto)]
		public static extern IntPtr SendMessage( //Windows標準関数
			IntPtr hWnd, // handle to destination window
			int msg, // message
			int wParam, // first message parameter
			int lParam // second message parameter
			);

		#endregion

		#region 共通関数

		#region レジストリアクセス

		/// <summary>レジストリを照会する</summary>
		/// <param name="key">次のキーの下のサブキー</param>
		/// <param name="name">取得する値の名前</param>
		/// <param name="defaultValue">取得できなかった場合の値</param>
		/// <returns>取得できた値、または取得できなかった場合に defaultValue</returns>
		public static object LoadRegistry(string key, string name, object defaultValue)
		{
			object result = "";
			// The key is opened writable; if it does not exist OpenSubKey returns null and
			// GetValue throws, which the catch turns into defaultValue, as it does for a missing
			// value.
			using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(key, true))
			{
				try
				{
					result = registryKey.GetValue(name);
					if (result == null)
					{
						result = defaultValue;
					}
				}
				catch
				{
					result = defaultValue;
				}
			}
			return result;
		}

		/// <summary>指定したキー名のレジストリに書きこみ。</summary>
		/// <param name="key">次のキーの下のサブキー</param>
		/// <param name="name">格納する値の名前</param>
		public static void SaveRegistry(string key, string name, object value)
		{
			// CreateSubKey opens the key or creates it, missing parents included, so the key need
			// not exist beforehand.
			using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(key))
			{
				registryKey.SetValue(name, value);
			}
		}


		/// <summary>指定したキー名のレジストリに書きこみ。（RegistryValueKind で保存形式を分けて書き込む版）</summary>
		/// <param name="key">次のキーの下のサブキー</param>
		/// <param name="name">格納する値の名前</param>
		/// <param name="kind">データを格納するレジストリ値のデータ型を指定します</param>
		public static void SaveRegistry(string key, string name, object value, RegistryValueKind kind)
		{
			using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(key))
			{
				registryKey.SetValue(name, value, kind);
			}
		}
		#endregion

		#region 再描画抑制/許可関連

		/// <summary>再描画抑制</summary>
		/// <param name="handle">ハンドル(this.handle)</param>
		public static void BeginUpdate(IntPtr handle)
		{
			// Redraw stays off for this window until EndUpdate is called with the same handle.
			RCommon.SendMessage(handle, RCommon.WM_SETREDRAW, RCommon.Win32False, 0);
		}

		/// <summary>再描画の許可</summary>
		/// <param name="handle">ハンドル(this.handle)</param>
		public static void EndUpdate(IntPtr handle)
		{
			RCommon.SendMessage(handle, RCommon.WM_SETREDRAW, RCommon.Win32True, 0);
		}
		#endregion

		#region クリップボード制御

		/// <summary>クリップボードの内容を退避</summary>
		public static void BackupClipboard()
		{
			backupClibboardData = Clipboard.GetDataObject();
		}

		/// <summary>クリップボードを以前の状態にリストアする</summary>
		public static void RestoreClipboard()
		{
			// A null backup fails the type test, so restoring without a prior backup empties the
			// clipboard.
			if (backupClibboardData is IDataObject)
			{
				Clipboard.SetDataObject(backupClibboardData);
			}
			else
			{
				Clipboard.Clear();
			}
		}
		#endregion

		#region Float変数強制Double変換
		/// <summary>Float変数強制Double変換</summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static double FloatToDouble(float value)
		{
			// Going through the float's text keeps the decimal value it shows: 0.1f becomes 0.1
			// here, while a direct cast gives 0.100000001490116. Both steps use the current
			// culture, so the parse reads what ToString wrote.
			return double.Parse(value.ToString());
		}
		#endregion

		#endregion
	}
}
