using UnityEngine;
using UnityEngine.UI;

public class slpashScreenBar : MonoBehaviour {
    public Slider bar;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        // Grows 0.125 per second, so from zero it reaches 0.95 in about 7.6 s.
        bar.value += 5.0f * Time.deltaTime / 40;
        if (bar.value >= 0.95f){
            Application.LoadLevel(Application.loadedLevel + 1);
        }
        
	}
}
