/*
 * Holds a flat table of enemy values and derives its row count from a fixed column count of 28.
 */
using UnityEngine;
static public class EnemyDataSheet
{
	///<Summary>
	///Character_EnemyData
	///</Summary>
	static public int[] EnemyDataArray = {0, 5, 11, 101, 201, 301, 401, 1111, 1111, 1111, 1301, 1401, 1501, 2001, 2101, 2201, 2501, 2601, 2701, 2801, 2901, 3201, 3301, 3401, 4001, 4101, 11001, 11101, 11201, 11301, 11401, 11501, 11601, 20001, 20101, 20201, 20204, 20207, 20301, 25001, 25101, 25201, 30101, 30201, 30301, 35001, 35101, 40001, 40101, 40201, 45001, 45101, 55001, 55101, 55401, 55501, 60001, 60101, 60201, 11701, 11801, 11901}; // end of DataArray
	
	static public int EnemyCol = 28; // EnemyData Col Number
	/// <summary>
	/// Integer division drops any remainder, so the 62 values here give 2 rows.
	/// </summary>
	static public int EnemyRow = EnemyDataArray.Length/EnemyCol;
} // end of class
