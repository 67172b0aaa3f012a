using System.IO;
using StandIn;
using Xunit;

public class ToolBoxTests
{
	// CSV_Load reads <dataPath>/<folder>/<name>.csv through the workbook reader into [column, row], each cell
	// followed by the split string it is given.
	[Fact]
	public void CsvLoadReadsTheSheetByColumnAndRow()
	{
		string root = Path.Combine(Path.GetTempPath(), "pnk-csv-" + System.Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(root, "Sheets"));
		// Two rows of three columns. The result is [column, row], so dimension 0 has length 3.
		File.WriteAllText(Path.Combine(root, "Sheets", "Heroes.csv"), "1,Knight,30\n2,Princess,20\n");
		// ResourcesRoot is static. Tests do not run in parallel, so setting it here holds for this
		// test.
		Engine.ResourcesRoot = root;

		string[,] data = ToolBox_Script.CSV_Load("Sheets", "Heroes", "_");

		Assert.Equal(3, data.GetLength(0));
		Assert.Equal(2, data.GetLength(1));
		// Each cell gets the split string "_" appended.
		Assert.Equal("Knight_", data[1, 0]);
		Assert.Equal("20_", data[2, 1]);
	}
}
