/*
 * Makes a text object behave as a table cell that reads its text as direct data. It holds the
 * owning table and switches FocusColor between a table-focus colour, a table-select colour and the
 * selection colour saved at construction, according to two flags. Locking goes to the table and
 * each of its child objects. The flags and colours take part in equality, hashing, Assign and
 * save/load, where they are appended after the base's entries and read back in that order.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace DalraNor.PrineRio.GraphPaper
{
	/// <summary>
	/// テーブル子オブジェクトクラス（テキスト）
	/// </summary>
	public class RObjTableChildText : RObjText, IRObjTableChild, IEquatable<RObjTableChildText>
	{
		/// <summary>
		/// Owning table; must be non-null before IsLocked is set, because the setter uses it.
		/// </summary>
		private RObjTable parentTable;

		private const string version = "1.01";

		/// <summary>
		/// Original selection colour from the base, used as FocusColor when no table flag applies.
		/// </summary>
		private Color selectColorBk;

		private Color tableFocusColor = Color.FromArgb(255, 0, 0);
		private Color tableSelectColor = Color.FromArgb(255, 128, 128);

		private bool isDrawTableFocus;
		private bool isDrawTableSelect;

		#region [プロパティ]
		/// <summary>バージョン</summary>
		public string Version
		{
			get
			{
				return version;
			}
		}
		/// <summary>テーブル親のフォーカスを描画中か</summary>
		public virtual bool IsDrawTableFocus
		{
			get
			{
				return isDrawTableFocus;
			}
			set
			{
				isDrawTableFocus = value;

				// Focus has priority: if both flags are true the focus colour is used, and turning
				// focus off falls back to the select colour while selection stays on.
				if (isDrawTableFocus)
				{
					this.FocusColor = tableFocusColor;
				}
				else if (isDrawTableSelect)
				{
					this.FocusColor = tableSelectColor;
				}
				else
				{
					this.FocusColor = selectColorBk;
				}
			}
		}
		/// <summary>テーブル親の選択を描画中か</summary>
		public virtual bool IsDrawTableSelect
		{
			get
			{
				return isDrawTableSelect;
			}
			set
			{
				isDrawTableSelect = value;

				// Decides from the selection flag alone, so turning selection off restores
				// selectColorBk even while isDrawTableFocus is true.
				if (isDrawTableSelect)
				{
					this.FocusColor = tableSelectColor;
				}
				else
				{
					this.FocusColor = selectColorBk;
				}
			}
		}
		/// <summary>テーブル親のフォーカス色</summary>
		public virtual Color TableFocusColor
		{
			get
			{
				return tableFocusColor;
			}
			// Does not update FocusColor; the colour takes effect the next time a flag setter
			// runs.
			set
			{
				tableFocusColor = value;
			}
		}
		/// <summary>テーブル親の選択色</summary>
		public virtual Color TableSelectColor
		{
			get
			{
				return tableSelectColor;
			}
			set
			{
				tableSelectColor = value;
			}
		}
		/// <summary>
		/// ロックするか
		/// </summary>
		public override bool IsLocked
		{
			get
			{
				return base.IsLocked;
			}
			// Lock state goes to the parent table, and IsChildLocked is set on each entry of its
			// Objects rather than on the base. Each entry is cast to RObjBase, so any other type
			// throws InvalidCastException.
			set
			{
				parentTable.IsLocked = value;

				foreach(object obj in parentTable.Objects)
				{
					((RObjBase)obj).IsChildLocked = value;
				}
			}
		}
		#endregion

		#region [コンストラクタ]
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="p">親クラス</param>
		public RObjTableChildText(RGraphPaperPanel p, RObjTable t) : base(p)
		{
			parentTable = t;

			// Saved before FocusColor is replaced below, so the flag setters can restore the
			// original colour.
			selectColorBk = base.SelectColor;

			base.FocusColor = base.SelectColor;
			base.ObjName = "T";

			// A text cell uses direct data and draws all four borders solid.
			base.UseData    = RObjBase.EnumUseData.DirectData;
			this.LeftLine		= RObjShape.EnumLineStyle.Solid;
			this.TopLine		= RObjShape.EnumLineStyle.Solid;
			this.RightLine		= RObjShape.EnumLineStyle.Solid;
			this.BottomLine	= RObjShape.EnumLineStyle.Solid;
		}
		#endregion

		/// <summary>
		/// 比較処理
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(RObjTableChildText other)
		{
			if (other == null)
				return false;

			// Base state must match first; then the other object's flag and colour properties are
			// checked against these fields.
			if(!base.Equals(other))
				return false;

			if(
				true &&
				other.IsDrawTableFocus.Equals(this.isDrawTableFocus) &&
				other.IsDrawTableSelect.Equals(this.isDrawTableSelect) &&
				other.TableFocusColor.Equals(this.tableFocusColor) &&
				other.TableSelectColor.Equals(this.tableSelectColor)
			)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public override bool Equals(object obj)
		{
			// Exact runtime type match, so a derived-class instance is never equal to an
			// RObjTableChildText.
			if (obj == null || this.GetType() != obj.GetType())
				return false;

			return Equals((RObjTableChildText)obj);
		}
		public override int GetHashCode()
		{
			// Combines the base hash by XOR with the four fields that Equals compares.
			return base.GetHashCode() ^
							this.isDrawTableFocus.GetHashCode() ^
							this.isDrawTableSelect.GetHashCode() ^
							this.tableFocusColor.GetHashCode() ^
							this.tableSelectColor.GetHashCode();
		}
		#region [代入および複製,オブジェクトデータ操作]
		/// <summary>代入処理</summary>
		/// <param name="obj">代入元</param>
		public override void Assign(RObjBase obj)
		{
			base.Assign(obj);

			if(obj is RObjTableChildText)
			{
				RObjTableChildText temp = (RObjTableChildText)obj;

				temp.IsDrawTableFocus		  = this.isDrawTableFocus;
				temp.IsDrawTableSelect		= this.isDrawTableSelect;

				temp.TableFocusColor		  = this.tableFocusColor;
				temp.TableSelectColor		  = this.tableSelectColor;
			}
		}

		/// <summary>自身のメンバー変数をALに保存する</summary>
		/// <returns>保存した配列</returns>
		public override ArrayList SaveData()
		{
			// Appended after the base data in the order LoadData expects.
			ArrayList al = base.SaveData();

			al.Add(this.isDrawTableFocus);
			al.Add(this.isDrawTableSelect);
			al.Add(this.tableFocusColor);
			al.Add(this.tableSelectColor);
			return al;
		}

		/// <summary>ALから自身のメンバー変数に代入する</summary>
		/// <param name="al">配列</param>
		/// <returns>次の読込位置</returns>
		public override int LoadData(string filever, ArrayList al)
		{
			// Continues at the index returned by the base and writes the fields directly, so
			// FocusColor is not refreshed from the loaded flags. A base result of 20 gives a
			// return value of 24.
			int i = base.LoadData(filever, al);

			isDrawTableFocus	= (bool)al[i++];
			isDrawTableSelect = (bool)al[i++];

			tableFocusColor 	= (Color)al[i++];
			tableSelectColor 	= (Color)al[i++];

			return i;
		}
		#endregion
	}
}
