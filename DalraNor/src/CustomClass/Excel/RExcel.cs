/*
 * Wraps a late-bound Excel application COM object created from a ProgID by Visual Basic's
 * CreateObject, and reaches its members by name through reflection InvokeMember rather than typed
 * interop. The window and workbook-collection wrappers are built on first access, cached, and
 * share the one application object. Each Excel-backed accessor throws when that object is null,
 * which is the state after Dispose(true). Dispose releases the workbook wrapper, optionally calls
 * Quit, then releases the COM reference. The static Version property starts and releases its own
 * separate Excel instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;

namespace CustomClass.Excel
{
	/// <summary>
	/// Summary description for RExcel.
	/// </summary>
	///	<remarks>
	/// <note import="System"/>
	///	<note import="System.Collections"/>
	/// <note import="System.Data"/>
	/// <note import="System.Runtime.InteropServices"/>
	/// <note import="System.Reflection"/>
	///	<note>汎用XLSアクセッサです。</note>
	/// </remarks>
	public class RExcel : RExcelBase, IDisposable
	{
		#region アクセッサ群
		/// <summary>
		/// Excelウインドウオブジェクトへのアクセッサ
		/// </summary>
		/// <returns>ウインドウオブジェクト</returns>
		public RWindow ActiveWindows
		{
			get
			{
				if (xls == null)
				{
					throw new Exception("ExcelオブジェクトがNULLです。");
				}				

				// The wrapper is created once and cached, so repeated reads return the same
				// RWindow over the same application object.
				if (this.window == null)
				{
					this.window = new RWindow(xls);
				}
				return this.window;
			}
		}

		/// <summary>
		/// Excelブックコレクションオブジェクトへのアクセッサ
		/// </summary>
		/// <returns>ブックコレクションオブジェクト</returns>
		public RWorkBooks WorkBooks
		{
			get
			{
				if (xls == null)
				{
					throw new Exception("ExcelオブジェクトがNULLです。");
				}				

				if (this.books == null)
				{
					this.books = new RWorkBooks(xls);
				}
				return this.books;
			}
		}
		/// <summary>
		/// Excelの警告表示のオン/オフ
		/// </summary>
		public bool DisplayAlerts
		{
			get
			{
                bool tester = false;
				if (xls == null)
				{
					throw new Exception("ExcelオブジェクトがNULLです。");
				}

				try
				{
					// The property is looked up by name at run time, and any exception from the
					// call is replaced by a generic Exception with a fixed message.
					tester = (bool)xls.GetType().InvokeMember(
							"DisplayAlerts", BindingFlags.GetProperty, null, xls, null);
				}
						catch
						{
							throw new Exception("DisplayAlertsプロパティの取得に失敗しました。");
						}
				return tester;
			}
			set
			{
				if (xls == null)
				{
					throw new Exception("ExcelオブジェクトがNULLです。");
				}

				try
				{
					// InvokeMember passes setter arguments as an object array, and the new value
					// is its single element.
					object[] Parameters = new object[] { value };
					xls.GetType().InvokeMember(
						"DisplayAlerts", BindingFlags.SetProperty, null, xls, Parameters);
				}
						catch
						{
							throw new Exception("DisplayAlertsプロパティの設定に失敗しました。");
						}
			}
		}
		/// <summary>
		/// Excelブックを表示するか否かのアクセッサ
		/// </summary>
		/// <returns>true:表示 false:非表示</returns>
		public bool Visible
		{
			get
			{
                bool tester = false;
				if (xls == null)
				{
					throw new Exception("ExcelオブジェクトがNULLです。");
				}

				try
				{
					tester = (bool)xls.GetType().InvokeMember(
							"Visible", BindingFlags.GetProperty, null, xls, null);
				}
						catch
						{
							throw new Exception("Visibleプロパティの取得に失敗しました。");
						}
				return tester;
			}
			set
			{
				if (xls == null)
				{
					throw new Exception("ExcelオブジェクトがNULLです。");
				}

				try
				{
					object[] Parameters = new object[] { value };
					xls.GetType().InvokeMember(
						"Visible", BindingFlags.SetProperty, null, xls, Parameters);
				}
				catch
				{
					throw new Exception("Visibleプロパティの設定に失敗しました。");
				}
			}
		}

		/// <summary>
		/// When false, Dispose(true) skips Quit and only releases the COM reference.
		/// </summary>
		public bool DoExcelQuitAtDispose
		{
			get
			{
				return this.doExcelQuitAtDispose;
			}
			set
			{
				this.doExcelQuitAtDispose = value;
			}
		}

		/// <summary>
		/// xlsオブジェクトのバージョン情報を取得します。
		/// </summary>
		public static string Version
		{
			get
			{
                string tester = "";
				// Each read creates a fresh Excel instance and releases it in the finally block,
				// so no RExcel instance is needed.
				object xls = RExcel.CreateObject("Excel.Application");
				if (xls == null)
				{
					throw new Exception("ExcelオブジェクトがNULLです。");
				}

				try
				{
					tester = (string)xls.GetType().InvokeMember(
						"Version", BindingFlags.GetProperty, null, xls, null);
				}
						catch
						{
							throw new Exception("Versionプロパティの取得に失敗しました。");
						}
				finally
				{
					RExcelBase.ReleaseObject(ref xls);
				}
				return tester;
			}
		}
		#endregion アクセッサ群

		#region ワーカメンバ
		/// <summary>エクセルオブジェクト</summary>
		private object xls;
		/// <summary>エクセルブックコレクションのアクセッサ</summary>
		private RWorkBooks books;
		/// <summary>エクセルウルンドウオブジェクト</summary>
		private RWindow window;
		/// <summary>デストラクションのサポートフラグ</summary>
		private bool isDisposed;
		/// <summary>破棄時にExcelを終了するか否か</summary>
		private bool doExcelQuitAtDispose = true;
		#endregion ワーカメンバ

		#region コンストラクタ・デストラクタ群
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <returns></returns>
		/// <remarks>  </remarks>
		public RExcel()
		{
			// CreateObject without a server name returns null instead of throwing, so a failed
			// creation surfaces as this exception.
			this.xls = RExcel.CreateObject("Excel.Application");
			if (this.xls == null)
			{
				throw new Exception("Excelオブジェクトの生成に失敗しました。");
			}
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~RExcel()
		{
			// The finalizer passes false, so it only sets isDisposed. Quit and the COM release
			// happen only through Dispose().
			Dispose(false);
		}
		#endregion コンストラクタ・デストラクタ群

		#region IDisposable メンバ
		/// <summary>
		/// Excelオブジェクトを開放する
		/// </summary>
		/// <param name="disposing">クラス全体の開放を行う時はtrue,Excelオブジェクトのみを破棄する時はfalse</param>
		protected virtual void Dispose(bool disposing)
		{
			if (!this.isDisposed)
			{
				if (disposing)
				{
					// The workbook wrapper was built from xls, so it is disposed before xls is
					// released.
					if (this.books != null)
					{
						books.Dispose();
						this.books = null;
					}
					if (this.xls != null)
					{
						// Excel終了.
						if (doExcelQuitAtDispose)
						{
							// Quit runs while the reference is still held. The reference is
							// released on the next step whether or not Quit ran.
							this.xls.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, xls, null);
						}
					}
					RExcel.ReleaseObject(ref this.xls);
					this.xls = null;
				}
				// The flag is set on both paths, so a second Dispose call does nothing.
				this.isDisposed = true;
			}
		}
		/// <summary>
		/// 自身を破棄する
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// After a full dispose the finalizer has nothing left to do, so it is suppressed.
			GC.SuppressFinalize(this);
		}
		#endregion IDisposable メンバ

		#region static member
		/// <summary>
		/// オブジェクトの生成処理
		/// </summary>
		/// <param name="progId">Excelオブジェクトのプログラム識別子</param>
		/// <returns>生成したオブジェクト</returns>
		private static object CreateObject(string progId)
		{
			return RExcel.CreateObject(progId, null);
		}

		/// <summary>
		/// オブジェクトの生成処理
		/// </summary>
		/// <param name="progId">Excelオブジェクトのプログラム識別子</param>
		/// <param name="server_name">使用するサーバー</param>
		/// <returns>生成したオブジェクト</returns>
		private static object CreateObject(string progId, string server_name)
		{
			// A null or empty server name means a local lookup, which returns null for an unknown
			// ProgID. A remote lookup throws instead.
			if ((server_name == null)
				|| (server_name.Length == 0))
			{
				try
				{
					// Any exception here becomes null, which the constructor and Version check
					// for.
					return Microsoft.VisualBasic.Interaction.CreateObject(progId, server_name);
				}
				catch (Exception)
				{
					return null;
				}
			}
			// With a server name, exceptions from CreateObject reach the caller unchanged.
			return Microsoft.VisualBasic.Interaction.CreateObject(progId, server_name);
		}
		#endregion static member
	}
}
