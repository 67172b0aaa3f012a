/*
 * Fills a static table, ExpArray, with one fixed integer per level from 0 to MaxLevel (60) when
 * the component wakes, and declares a static hero string table with its row count. The arrays are
 * static, so every script reads the same data without a reference to this component.
 */
using UnityEngine;

[System.Serializable]
public class CharacterDataSheet : MonoBehaviour {
	[System.NonSerialized]
	public static int MaxLevel = 60;
	[System.NonSerialized]
	public static int[] ExpArray;
	//------------------------------------------------------
	[System.NonSerialized]
	public static int MaxHeroArrayCount = 96;
	[System.NonSerialized]
	public static string[,] HeroArrayData;
	
	public void Awake (){
		// Sized MaxLevel + 1 so a level number is its own index; the values never decrease, from 0
		// at both indices 0 and 1 up to 2756793 at 60. Reading it before any instance's Awake has
		// run finds null.
		ExpArray = new int [MaxLevel+1];
		ExpArray [0] = 0;
		ExpArray [1] = 0;
		ExpArray [2] = 25;
		ExpArray [3] = 75;
		ExpArray [4] = 170;
		ExpArray [5] = 341;
		ExpArray [6] = 638;
		ExpArray [7] = 1130;
		ExpArray [8] = 1913;
		ExpArray [9] = 3112;
		ExpArray [10] = 4884;
		ExpArray [11] = 7420;
		ExpArray [12] = 10938;
		ExpArray [13] = 15683;
		ExpArray [14] = 21917;
		ExpArray [15] = 29912;
		ExpArray [16] = 39939;
		ExpArray [17] = 52260;
		ExpArray [18] = 67118;
		ExpArray [19] = 84729;
		ExpArray [20] = 105278;
		ExpArray [21] = 128911;
		ExpArray [22] = 155736;
		ExpArray [23] = 185823;
		ExpArray [24] = 219202;
		ExpArray [25] = 255868;
		ExpArray [26] = 295784;
		ExpArray [27] = 338884;
		ExpArray [28] = 385078;
		ExpArray [29] = 434257;
		ExpArray [30] = 486295;
		ExpArray [31] = 541057;
		ExpArray [32] = 598398;
		ExpArray [33] = 658170;
		ExpArray [34] = 720222;
		ExpArray [35] = 784405;
		ExpArray [36] = 850572;
		ExpArray [37] = 918579;
		ExpArray [38] = 988288;
		ExpArray [39] = 1059568;
		ExpArray [40] = 1132293;
		ExpArray [41] = 1206345;
		ExpArray [42] = 1281613;
		ExpArray [43] = 1357994;
		ExpArray [44] = 1435391;
		ExpArray [45] = 1513714;
		ExpArray [46] = 1592881;
		ExpArray [47] = 1672816;
		ExpArray [48] = 1753449;
		ExpArray [49] = 1834715;
		ExpArray [50] = 1916556;
		ExpArray [51] = 1998917;
		ExpArray [52] = 2081750;
		ExpArray [53] = 2165010;
		ExpArray [54] = 2248656;
		ExpArray [55] = 2332651;
		ExpArray [56] = 2416962;
		ExpArray [57] = 2501558;
		ExpArray [58] = 2586411;
		ExpArray [59] = 2671497;
		ExpArray [60] = 2756793;
	}

	public void Start () {

	}
	
	public void Update () {
	
	}
}
