using UnityEngine;
using UnityEngine.UI;



/// <summary>
/// Holds the coin text fields for the failed panel.
/// </summary>
public class LevelFailed : MonoBehaviour {

public Text LevelCoin;
public Text TotalCoin;


	// Use this for initialization
	void Start () 
	{ 
	}
	
	
	void Update () {
	}   
}
