/*
 * Survives scene loads and draws loadingTexture stretched over the whole screen in OnGUI on any
 * frame when a level is loading.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour
{
	public Texture loadingTexture;
	private bool loading = true;
	
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
	
	void Update()
	{
		if (Application.isLoadingLevel)
			loading = true;
		else
			loading = false;
	}
	
	void OnGUI()
	{
		if (loading)
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingTexture, ScaleMode.StretchToFill);
	}
}
