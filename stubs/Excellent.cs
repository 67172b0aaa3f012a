// Stand-in: a small working replacement for the 'Excellent' workbook reader used by ToolBox_Script.CSV_Load.
// It opens the .csv file named and serves its cells, 1-based, as that code reads them. Only the members the code calls.
using System.Collections.Generic;
using System.IO;

namespace Excellent
{
	public class ExcelWorkbook
	{
		readonly ExcelWorksheet sheet;

		public ExcelWorkbook(string path)
		{
			var rows = new List<string[]>();
			foreach (string line in File.ReadAllLines(path))
			{
				if (line.Length > 0)
				{
					rows.Add(line.Split(','));
				}
			}
			sheet = new ExcelWorksheet(rows);
		}

		// A .csv file holds one sheet, whatever its name.
		public ExcelWorksheet this[string name] => sheet;
	}

	public class ExcelWorksheet
	{
		readonly List<string[]> rows;

		internal ExcelWorksheet(List<string[]> rows)
		{
			this.rows = rows;
			int cols = 0;
			foreach (string[] r in rows)
			{
				if (r.Length > cols)
				{
					cols = r.Length;
				}
			}
			Dimension = new ExcelCellRange(rows.Count, cols, null);
			Cells = new ExcelCells(this);
		}

		public ExcelCells Cells { get; }

		public ExcelCellRange Dimension { get; }

		internal string Text(int row, int col)
		{
			if (row < 1 || row > rows.Count)
			{
				return "";
			}
			string[] r = rows[row - 1];
			return col >= 1 && col <= r.Length ? r[col - 1] : "";
		}
	}

	public class ExcelCells
	{
		readonly ExcelWorksheet sheet;

		internal ExcelCells(ExcelWorksheet sheet)
		{
			this.sheet = sheet;
		}

		public ExcelCellRange this[int row, int col] => new ExcelCellRange(row, col, sheet.Text(row, col));
	}

	// One cell, or a sheet's used range (its last row and column).
	public class ExcelCellRange
	{
		internal ExcelCellRange(int lastRow, int lastCol, string text)
		{
			LastRowIndex = lastRow;
			LastColumnIndex = lastCol;
			Text = text;
		}

		public int LastRowIndex { get; }

		public int LastColumnIndex { get; }

		public string Text { get; }
	}
}
