/*
 * Shows the saved TotalCoins count in coinText every frame, blanking it at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectionUIManager : MonoBehaviour {
	
	public Text coinText;
	public Text diamondText;
	
	void Start()
	{
		coinText.text = string.Empty;
		
	}
	
	void Update()
	{
		coinText.text = " "+ PlayerPrefs.GetInt("TotalCoins");
	
	}
	
	
}
