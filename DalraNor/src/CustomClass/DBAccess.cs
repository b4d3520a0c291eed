/*
 * Opens an Access database file through OLE DB, reads its schema and dumps table rows as
 * separator-joined text lines. ConnectOpen must succeed before the read methods run, because
 * GetTableName, GetViewName, GetColumnName and Select all use the connection it stores. That
 * connection lives in a static field, so every instance reads through the same one, and
 * ConnectClose or Dispose on any instance closes it for all of them. Select can hand each partial
 * result to a caller-supplied callback, which decides whether reading stops early.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace CustomClass
{
	/// <summary>DBAccess クラスの概要説明です。</summary>
	public class DBAccess : IDisposable
	{
		#region IDispose実装

		/// <summary>破棄済みかどうか</summary>
		bool isDisposed = false;

		/// <summary>デストラクタ</summary>
		~DBAccess()
		{
			// The finalizer passes false, so it does not close the connection; only an explicit
			// Dispose does.
			Dispose(false);
		}

		/// <summary>このクラスによって使われた全てのリソースを解放する</summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>このクラスによって使われた全てのリソースを解放する(protected)</summary>
		/// <param name="disposing">マネージしてるリソースの解放をするかどうか</param>
		protected virtual void Dispose(bool disposing)
		{
			// isDisposed makes every Dispose call after the first do nothing.
			if (!isDisposed)
			{
				if (disposing)
				{
					//マネージドリソースの解放
					ConnectClose();
				}

				isDisposed = true;
			}
		}
		#endregion

		#region 共通関数

		/// <summary>共有接続クラス</summary>
		static OleDbConnection connect;

		#region コンストラクタ

		/// <summary>コンストラクタ</summary>
		public DBAccess()
		{
		}

		#region コネクト検証

		/// <summary>AccessDBへ接続する</summary>
		/// <param name="filePath"></param>
		/// <returns>成功したかどうか</returns>
		public bool ConnectOpen(string filePath)
		{
			bool isDbOpen = false;
			string str = "";

			// MDBの拡張子である場合
			if (Path.GetExtension(filePath).ToLower() == ".mdb")
			{
				// Jet 4.0 is tried only for .mdb files; any other extension, or a Jet failure,
				// falls through to the ACE providers.
				str = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath;
				isDbOpen = ConnectOpenCore(str);
			}

			// 失敗した場合
			if (!isDbOpen)
			{
				// ACE providers are tried in the order 12.0, 15.0, 16.0 and the first that opens
				// is kept; if all fail the method returns false.
				str = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + filePath;
				isDbOpen = ConnectOpenCore(str);
			}
			if (!isDbOpen)
			{
				str = "Provider=Microsoft.ACE.OLEDB.15.0;Data Source=" + filePath;
				isDbOpen = ConnectOpenCore(str);
			}
			if (!isDbOpen)
			{
				str = "Provider=Microsoft.ACE.OLEDB.16.0;Data Source=" + filePath;
				isDbOpen = ConnectOpenCore(str);
			}

			return isDbOpen;
		}

		/// <summary>共通ロジック</summary>
		/// <param name="connectString">接続文字列</param>
		/// <returns></returns>
		private bool ConnectOpenCore(string connectString)
		{
			try
			{
				// Each attempt replaces the shared static connection, so the read methods use
				// whichever connection was assigned last.
				connect = new OleDbConnection(connectString);
				connect.Open();
			}
			catch
			{
				// Any exception from building or opening the connection is reported only as false,
				// so its cause does not reach the caller.
				return false;
			}
			return true;
		}

		#endregion

		#region コネクト切断

		/// <summary>AccessDBから切断する</summary>
		/// <returns>成功したかどうか</returns>
		public bool ConnectClose()
		{
			try
			{
				if (connect != null)
				{
					connect.Close();
					connect.Dispose();
				}
			}
			catch
			{
				return false;
			}
			finally
			{
				// Runs whether or not Close threw, so the shared field is cleared and a later
				// ConnectOpen starts from null.
				connect = null;
			}

			return true;
		}
		#endregion
		#endregion

		#region テーブル一覧を取得する
		/// <summary>テーブル一覧を取得する</summary>
		/// <returns>テーブル一覧</returns>
		public List<string> GetTableName()
		{
			List<string> list = new List<string>();

			// テーブル一覧
			foreach (DataRow dr in connect.GetOleDbSchemaTable(
				OleDbSchemaGuid.Tables,
				new object[] { null, null, null, "TABLE" }).Rows)
			{
				// The fourth OLE DB restriction is the table type, so only "TABLE" rows come back;
				// column 2 of the schema rowset is TABLE_NAME.
				list.Add(dr[2].ToString());
			}

			return list;
		}
		#endregion  

		#region ビュー一覧を取得する
		/// <summary>ビュー一覧を取得する</summary>
		/// <returns>ビュー一覧</returns>
		public List<string> GetViewName()
		{
			List<string> list = new List<string>();

			// ビュー一覧
			foreach (DataRow dr in connect.GetOleDbSchemaTable(OleDbSchemaGuid.Views, new object[] { }).Rows)
			{
				// Views and procedures are requested without restrictions and appended to one
				// list, views first.
				list.Add(dr[2].ToString());
			}
			// クエリ一覧
			foreach (DataRow dr in connect.GetOleDbSchemaTable(OleDbSchemaGuid.Procedures, new object[] { }).Rows)
			{
				list.Add(dr[2].ToString());
			}

			return list;
		}
		#endregion 

		#region カラム一覧を取得する
		/// <summary>カラム一覧を取得する</summary>
		/// <param name="tableName">テーブル名</param>
		/// <param name="columnsMax">カラム数</param>
		/// <param name="separator">区切り文字</param>
		/// <returns>積み上げ文字列</returns>
		public string GetColumnName(string tableName, int columnsMax, string separator)
		{
			// 情報を取得
			DataTable dt = connect.GetOleDbSchemaTable(OleDbSchemaGuid.Columns,
				new object[] { null, null, tableName, null });

			// 最大取得数を設定
			if (columnsMax <= 0)
			{
				// Zero or less means every column; otherwise the limit is capped at the columns
				// found, e.g. 10 with 4 columns gives 4. An unknown table has no rows and yields
				// an empty string.
				columnsMax = dt.Rows.Count;
			}
			else
			{
				columnsMax = (columnsMax < dt.Rows.Count) ? columnsMax : dt.Rows.Count;
			}

			string StrOut = "";
			for (int column = 0; column < columnsMax; column++)
			{
				DataRow row = dt.Rows[column];
				StrOut = StrOut + separator + row[3].ToString();
			}
			if (StrOut.Length > 0)
			{
				// Each name in column 3 (COLUMN_NAME) is prefixed with the separator, so dropping
				// one character removes the leading one: A and B with "," give ",A,B", then "A,B".
				StrOut = StrOut.Substring(1);
			}

			return StrOut;
		}
		#endregion  

		#region 条件で取得
		#region SQL文で Where句を使わずに 指定テーブルの全てのデータを読み込む
		/// <summary>SQL文で Where句を使わずに 指定テーブルの全てのデータを読み込む</summary>
		/// <param name="tableName">テーブル名</param>
		/// <param name="startRow">開始位置(0以下は1行目から)</param>
		/// <param name="count">未満が全て</param>
		/// <param name="columnsMax">カラム数が0以下なら全項目取得</param>
		/// <param name="separator">区切り文字</param>
		/// <param name="isGetFieldName">フィールド名も含めるかどうか</param>
		/// <param name="callBackProc">コールバック先</param>
		/// <returns>テキストファイルを模擬した文字列一覧</returns>
		public List<string> Select(
			string tableName,
			int startRow,
			int count,
			int columnsMax,
			string separator,
			bool isGetFieldName,
			RFileRead.FileReadCallBackDelegate callBackProc)
		{
			// 変数初期化
			List<string> arrOut = new List<string>();

			// フィールド名取得
			string StrFieldName = "SELECT * FROM [" + (tableName ?? string.Empty).Replace("]", "]]") + "]";

			// フィールド名を元にクエリパスの作成
			using (OleDbCommand Command1 = connect.CreateCommand())
			{
				// The name is bracket-quoted with any ']' doubled, so a]b becomes [a]]b], and a
				// null name becomes [].
				Command1.CommandText = StrFieldName;
				using (OleDbDataReader reader = Command1.ExecuteReader())
				{

					// The column limit and header line are settled on the first row read, so an
					// empty table yields an empty list with no header.
					int dataCount = 0;

					// OleDbDataReaderは抽出した結果の行を取得する
					while (reader.Read())
					{
						if (dataCount == 0)
						{

							// 最大取得数を設定
							if (columnsMax <= 0)
							{
								columnsMax = reader.FieldCount;
							}
							else
							{
								columnsMax = (columnsMax < reader.FieldCount) ? columnsMax : reader.FieldCount;
							}

							// フィールド名取得する
							if (isGetFieldName)
							{
								string str = "";
								for (int column = 0; column < columnsMax; column++)
								{
									str = str + separator + reader.GetName(column);
								}
								if (str.Length > 0)
								{
									str = str.Substring(1);
								}
								arrOut.Add(str);
							}
						}


						// 開始行目まで飛ばす
						dataCount++;
						// dataCount is incremented before this test, so startRow 3 skips two rows
						// and starts with the third; 1 or less keeps every row.
						if (dataCount >= startRow)
						{
							// 指定行にドンピシャが来たら取得開始
							string str = "";
							for (int column = 0; column < columnsMax; column++)
							{
								str = str + separator + reader[column].ToString();
							}
							if (str.Length > 0)
							{
								str = str.Substring(1);
							}
							// count limits arrOut.Count, which includes the header: count 5 with a
							// header gives the header plus 4 rows. The row that reaches the limit
							// is not passed to the callback.
							arrOut.Add(str);

							// 取得数を越えようとしていたら抜ける
							if ((count > 0) && (arrOut.Count >= count))
							{
								break;
							}

							// コールバック先がある場合は、それを呼び出して、
							// 継続するかどうかを判断する
							if (callBackProc != null)
							{
								// The callback receives the whole list gathered so far; returning
								// true stops reading and returns that list at once.
								if (callBackProc(arrOut, separator))
								{
									return arrOut;
								}
							}
						}

					}
					reader.Close();
				}
			}

			return arrOut;
		}
		#endregion
		#endregion

		#endregion
	}
}
