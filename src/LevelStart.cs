/*
 * Only holds public Text and Image references; Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelStart : MonoBehaviour {

public Text[] taskTextField;
public Text[] stateTextField;
public Image[] star;

public Text stageLevel;
	




	void Start () 
	{ 
	}
	
	
	void Update () {
	}   
}
