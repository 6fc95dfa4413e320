/*
 * Stores level settings as public arrays: text fragments, one nine-column task row per level, and
 * a score type per level. On Start, loadGameAssets replaces column 4 of every task row with the
 * value saved in PlayerPrefs, so that column shows saved progress rather than the literal number.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level : MonoBehaviour {

    public int[] bullEyePostion;
	public int[] bullEyeType;
    

    public string[][] levelTaskText= new string[][]{new string[]{"MORE THAN ", " RINGS"},
															   new string[]{"MORE THAN ", " RED TARGET"}
		};
    public int[] levelStar;
	public int[][] levelTask = new int[][] {

		// совокупность заданий 
		// 000 numbers arrows
		// 001 num flayes
		// 002 num bih
		// 003 assessment
 		// 004   Максимальный 
		// 005 bg texture
		// 006 y postion of target
		// if  y postion minus its data target level setting
		// 008 number STARS

        new int[]{25,1,5,40,0,5,-5,9,3},
        new int[]{1200,1,5,1500,4,4,-5,1,3},

		new int[]{25,1,3,30,0,3,-5,9,3},
		new int[]{1000,1,5,1100,40,4,-5,1,3},

		new int[]{30,1,4,38,0,5,-5,10,3},
		new int[]{1300,1,4,1500,4,5,-6,1,3},

		new int[]{30,2,4,38,40,4,-6,9,2},
		new int[]{1400,2,4,1600,40,5,-6,2,2},

		new int[]{30,1,4,40,40,5,-6,10,2},
		new int[]{1500,2,3,1500,40,5,-7,2,2},

		new int[]{33,2,4,38,40,4,-6,10,1},
		new int[]{1000,1,4,2000,40,4,-6,2,1},

		new int[]{400,1,4,2000,40,5,-6,2,1},
		new int[]{500,2,5,2200,40,6,-6,2,1},

		new int[]{1000,5,4,1000,40,4,-7,10,1},
		new int[]{1700,5,5,2500,40,5,-7,2,1},

		new int[]{1700,5,5,2000,40,5,-7,2,1},
		new int[]{2200,2,5,2500,40,5,-8,2,1},

		new int[]{2400,2,5,2500,40,5,-8,2,1},
		new int[]{2200,2,5,2200,40,6,-8,10,1}


		};

	public int[] bg_  = new int[0];
	public int[] timer = new int[0];

	/// <summary>
	/// Twenty entries, one per levelTask row: rows 0 to 11 alternate 0 and 1, and rows 12 to 19 are
	/// all 1.
	/// </summary>
	public int[] scoreType = new int[] {0,1,0,1,0,1,0,1,0,1,0,1,1,1,1,1,1,1,1,1};


    private void Start()
    {
        loadGameAssets();


    }
    public void loadGameAssets()
    {

		for (int i = 0; i < levelTask.Length; i++) {
			// Keys run from record_0 to record_19. PlayerPrefs.GetInt returns 0 for a missing key,
			// so for a new player row 3's literal 40 becomes 0.
			levelTask [i] [4] = PlayerPrefs.GetInt ("record_"+i);
			Debug.Log ("devlog"+i);
		}

    }
   
}
