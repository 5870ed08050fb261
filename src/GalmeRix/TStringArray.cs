using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
namespace GalmeRix
{
	/// <summary>
	/// A 2-D array of short strings, columns 0..NrOfColumns and rows 1..NrOfRows (column 0 is a
	/// free column beside the data). Each row and column has an attribute byte. A row outside
	/// 1..NrOfRows reads as empty, and writing to it changes nothing. Sort keeps each
	/// row's original position, so UnSort and get_SortOrder can give it back.
	/// </summary>
	[Borland.Delphi.TUnitName("GalmeRix")]
	public class TStringArray : System.ComponentModel.Component
	{
		internal class TRow
		{
			public string[] Cells;
			public byte Attrib;
			public int Order;
		}
		
		internal List<TRow> FRows = new List<TRow>();
		internal byte[] FColAttrib = new byte[1];
		public TNotifyEvent OnChange;
		public BelsaRel.TOnPercentDoneEvent OnPercentDone;
		public TBeforeSortExchgEvent OnBeforeSortExchange;
		
		public TStringArray(System.ComponentModel.Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
		}
		
		/// <summary>New cells are empty and new attributes 0; cells beyond the new size are dropped.</summary>
		public void Resize(int NrCols, int NrRows)
		{
			Array.Resize(ref FColAttrib, Math.Max(0, NrCols) + 1);
			foreach (TRow row in FRows)
				Array.Resize(ref row.Cells, FColAttrib.Length);
			while (FRows.Count > Math.Max(0, NrRows))
				FRows.RemoveAt(FRows.Count - 1);
			while (FRows.Count < NrRows)
				FRows.Add(NewRow(FRows.Count + 1));
		}
		
		/// <summary>Row ARow, or an empty row (not stored) outside 1..NrOfRows.</summary>
		TRow At(int ARow)
		{
			return ARow >= 1 && ARow <= FRows.Count ? FRows[ARow - 1] : NewRow(0);
		}
		
		TRow NewRow(int Order)
		{
			return new TRow { Cells = new string[FColAttrib.Length], Order = Order };
		}
		
		void Changed()
		{
			if (OnChange != null)
				OnChange(this);
		}
		
		/// <summary>Empties every cell and clears every attribute; the size stays.</summary>
		public void Clear()
		{
			for (int i = 0; i < FRows.Count; i++)
				FRows[i] = NewRow(i + 1);
			Array.Clear(FColAttrib, 0, FColAttrib.Length);
			Changed();
		}
		
		public void Free()
		{
			Dispose();
		}
		
		/// <summary>Copies size, cells, attributes and sort order of Source; the handlers stay.</summary>
		public void Assign(TStringArray Source)
		{
			FColAttrib = (byte[]) Source.FColAttrib.Clone();
			FRows = Source.FRows.Select(r => new TRow { Cells = (string[]) r.Cells.Clone(), Attrib = r.Attrib, Order = r.Order }).ToList();
			Changed();
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public ShortString get_Elem(int ACol, int ARow)
		{
			return new ShortString(At(ARow).Cells[ACol]);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Elem(int ACol, int ARow, ShortString Value)
		{
			At(ARow).Cells[ACol] = Value.ToString();
			Changed();
		}
		
		/// <summary>The cell read as a number (either decimal point); 0 when it is none.</summary>
		[System.Runtime.CompilerServices.SpecialName]
		public double get_AsNumber(int ACol, int ARow)
		{
			double Result;
			return TryNumber(At(ARow).Cells[ACol], out Result) ? Result : 0;
		}
		
		static bool TryNumber(string s, out double Value)
		{
			return double.TryParse((s ?? "").Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out Value);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public byte get_ColAttrib(int ACol) { return FColAttrib[ACol]; }
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ColAttrib(int ACol, byte Value) { FColAttrib[ACol] = Value; }
		
		[System.Runtime.CompilerServices.SpecialName]
		public byte get_RowAttrib(int ARow) { return At(ARow).Attrib; }
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_RowAttrib(int ARow, byte Value) { At(ARow).Attrib = Value; }
		
		/// <summary>The position row ARow had before the sorts since the last insert or removal.</summary>
		[System.Runtime.CompilerServices.SpecialName]
		public int get_SortOrder(int ARow) { return ARow >= 1 && ARow <= FRows.Count ? FRows[ARow - 1].Order : 0; }
		
		/// <summary>Inserts an empty row before row ARow; the current order becomes the original one.</summary>
		public void InsertRow(int ARow)
		{
			FRows.Insert(ARow - 1, NewRow(0));
			Renumber();
		}
		
		public void RemoveRow(int ARow)
		{
			FRows.RemoveAt(ARow - 1);
			Renumber();
		}
		
		void Renumber()
		{
			for (int i = 0; i < FRows.Count; i++)
				FRows[i].Order = i + 1;
			Changed();
		}
		
		/// <summary>
		/// Sorts the rows by column Col, then by column ColSec (none when below 0). Two numbers
		/// compare as numbers, anything else as text without regard to case. OnBeforeSortExchange
		/// may rewrite each compared string first. Equal rows keep their order.
		/// </summary>
		public void Sort(int Col, int ColSec, bool Ascending)
		{
			var keys = new Dictionary<TRow, string[]>();
			for (int i = 0; i < FRows.Count; i++)
			{
				keys[FRows[i]] = new[] { Key(FRows[i], Col), ColSec >= 0 ? Key(FRows[i], ColSec) : "" };
				if (OnPercentDone != null && (i + 1) * 100 / FRows.Count != i * 100 / FRows.Count)
					OnPercentDone(this, (i + 1) * 100 / FRows.Count);
			}
			Comparison<TRow> cmp = (a, b) => {
				int c = Compare(keys[a][0], keys[b][0]);
				return c != 0 ? c : Compare(keys[a][1], keys[b][1]);
			};
			FRows = Ascending ? FRows.OrderBy(r => r, Comparer<TRow>.Create(cmp)).ToList() : FRows.OrderByDescending(r => r, Comparer<TRow>.Create(cmp)).ToList();
			Changed();
		}
		
		string Key(TRow Row, int Col)
		{
			string s = Row.Cells[Col] ?? "";
			string Result = s;
			if (OnBeforeSortExchange != null)
				OnBeforeSortExchange(this, s, ref Result);
			return Result;
		}
		
		static int Compare(string a, string b)
		{
			double x, y;
			if (TryNumber(a, out x) && TryNumber(b, out y))
				return x.CompareTo(y);
			return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
		}
		
		/// <summary>Puts the rows back in their original order.</summary>
		public void UnSort()
		{
			FRows = FRows.OrderBy(r => r.Order).ToList();
			Changed();
		}
	}
}
