/*
 * Runs a vehicle selection screen. Each frame it casts a ray from the mouse through the HUD camera
 * and another through the main camera, and on mouse release it hands the hit collider to
 * buttonFunctions or hit2Functions. The left and right buttons move selectedVehicle through List,
 * showing only that entry, and setLocks then rebuilds the lock image and isLocked from the
 * PlayerPrefs flags Vehicle1 to Vehicle5. Selecting or upgrading an unlocked vehicle stores its
 * one-based number under "Vehicle". A locked one slides in either the unlock dialog or the cash
 * dialog, and the unlock dialog's yes button spends TotalCoins to set that vehicle's flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class VehicleSelection1 : MonoBehaviour {

	public Camera HudCamera;
	public GameObject leftButton; 
	public GameObject rightButton;
	public GameObject backButton;
	public GameObject selectButton;
	public GameObject upgradeButton;
	public GameObject totalEarningTxt;
	public GameObject lockedImage;

	//adding money
	public GameObject cashDialog; 
	public GameObject cashDialogButton;

	//to unlock
	public GameObject unlockDialog;
	public GameObject unlockDialogYesButton;
	public GameObject unlockDialogNoButton;
	/// <summary>
	/// Cleared and rebuilt by setLocks on every Update, so the value unlockFunction writes lasts
	/// only until the next frame.
	/// </summary>
	private bool isLocked;

	/// <summary>
	/// One object per vehicle, indexed by selectedVehicle; the lock flags and prices below cover
	/// indices 0 to 4 only.
	/// </summary>
	public GameObject[] List;

	//CarPrices
	public int Vehicle2Price;
	public int Vehicle3Price;
	public int Vehicle4Price;
	public int Vehicle5Price;

	//Car Variables
	private int selectedVehicle;

	public GameObject showText;
	private RaycastHit hit;
	private Ray myRay;

	private RaycastHit hit2;
	private Ray myRay2;

	public AudioSource sound;

	public Text totalCoinsText;

	// Use this for initialization
	void Start () {
		AdsTest.Instance._ShowAdmobIntertitial ();
		showText.gameObject.SetActive (false);
		// Read once at start; the unlock path later refreshes totalEarningTxt, not this text.
		totalCoinsText.text = " " + PlayerPrefs.GetInt ("TotalCoins");
		isLocked = false;
		// Forcing this flag to 1 means setLocks never marks index 0 as locked.
		PlayerPrefs.SetInt ("Vehicle1", 1);
	}
	
	// Update is called once per frame
	void Update () {

		myRay=HudCamera.ScreenPointToRay(Input.mousePosition);
		// The raycast alone fires every frame the cursor is over a collider; GetMouseButtonUp
		// limits the action to the frame the button is released.
		if (Physics.Raycast(myRay, out hit) && Input.GetMouseButtonUp(0)) 
		{
			buttonFunctions(hit);
		}


		// Dialog buttons are tested with a separate main-camera ray, so a single release can
		// trigger handlers in both cameras.
		myRay2 = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (myRay2, out hit2) && Input.GetMouseButtonUp (0)) {
			hit2Functions (hit2);				
		}

		// Button visibility is recomputed every frame from the index, e.g. with five entries index
		// 4 hides the right button and index 0 hides the left.
		setLeftRightButtons (selectedVehicle, 0, List.Length - 1);
		setLocks ();
	}

	private void buttonFunctions(RaycastHit mhit){

		//backbutton
		if (mhit.collider.gameObject == backButton.gameObject) {
			GetComponent<AudioSource>().Play();
			Application.LoadLevel("FirstMain");}



		//selectbutton
		if(mhit.collider.gameObject ==selectButton.gameObject){
			GetComponent<AudioSource>().Play();
			if(isLocked){
				showDialogs();			}

			else{
				showText.gameObject.SetActive(true);
				// Stored one-based, so index 0 is saved as 1.
				PlayerPrefs.SetInt("Vehicle",(selectedVehicle+1));
				showText.transform.GetComponent<TextMesh>().text = "Vehical Selected";
				StartCoroutine(disabletext());
			}
		}

		//upgradebutton
		if (mhit.collider.gameObject == upgradeButton.gameObject) {
			GetComponent<AudioSource>().Play();

			if (isLocked) {
				showDialogs ();
			} else {
				PlayerPrefs.SetInt("Vehicle",(selectedVehicle+1));
				Debug.Log(PlayerPrefs.GetInt("Vehicle"));
				Application.LoadLevel ("Upgrade");
			}
		}
		
	
		
		if (mhit.collider.gameObject == leftButton.gameObject) {
			// There is no bounds check here; the index stays inside List only because
			// setLeftRightButtons hides the button at each end.
			selectedVehicle 		--;
			setAllGameObjectFalse(List);
			setGameObjectActive(List,selectedVehicle);
		}
		
		if (mhit.collider.gameObject == rightButton.gameObject) {
			selectedVehicle ++;
			setAllGameObjectFalse(List);
			setGameObjectActive(List,selectedVehicle);
		}



	}

	private void hit2Functions(RaycastHit mhit){
	//addmoney
		if(mhit.collider.gameObject == cashDialogButton.gameObject)
		{
			// A y of -8 slides the dialog away, while showDialogs uses a y of 0 to bring it in.
			iTween.MoveTo(cashDialog, iTween.Hash("y", -8f, "easeType", iTween.EaseType.easeInBack, "loopType", iTween.LoopType.none, "time", 1f));
		}

		if (mhit.collider.gameObject == unlockDialogYesButton.gameObject) {
			unlockFunction ();
			// Runs after unlockFunction, so the shown total already has the price deducted.
			totalEarningTxt.transform.GetComponent<TextMesh>().text = " " + PlayerPrefs.GetInt ("TotalCoins") + " $";
			iTween.MoveTo (unlockDialog, iTween.Hash ("y", -8f, "easeType", iTween.EaseType.easeInBack, "loopType", iTween.LoopType.none, "time", 1f));
		}

		if (mhit.collider.gameObject == unlockDialogNoButton.gameObject) {
			iTween.MoveTo (unlockDialog, iTween.Hash ("y", -8f, "easeType", iTween.EaseType.easeInBack, "loopType", iTween.LoopType.none, "time", 1f));
		}

	}

	private void setLeftRightButtons(int number,int min,int max){

		if(number!= min && number != max ){
			rightButton.SetActive(true);
			leftButton.SetActive(true);
		}
		if(number ==min){
			leftButton.SetActive(false);
			rightButton.SetActive(true);
		}
		if(number == max){
			rightButton.SetActive(false);
			leftButton.SetActive(true);
		}
	}

	private void showDialogs(){
		// The comparison is strict, so coins equal to the price fall through to the cash dialog,
		// e.g. 500 coins against a price of 500. Index 0 always reaches the else branch.
		if (selectedVehicle == 1 && PlayerPrefs.GetInt ("TotalCoins") > Vehicle2Price && PlayerPrefs.GetInt ("Vehicle2")==0) {
			iTween.MoveTo (unlockDialog, iTween.Hash ("y", 0f, "easeType", iTween.EaseType.easeOutBack, "loopType", iTween.LoopType.none, "time", 1f));
		}
		else if (selectedVehicle == 2 && PlayerPrefs.GetInt ("TotalCoins") > Vehicle3Price && PlayerPrefs.GetInt ("Vehicle3")==0 ) {
			iTween.MoveTo (unlockDialog, iTween.Hash ("y", 0f, "easeType", iTween.EaseType.easeOutBack, "loopType", iTween.LoopType.none, "time", 1f));
		} 
		else if (selectedVehicle == 3 && PlayerPrefs.GetInt ("TotalCoins") > Vehicle4Price && PlayerPrefs.GetInt ("Vehicle4")==0) {
			iTween.MoveTo (unlockDialog, iTween.Hash ("y", 0f, "easeType", iTween.EaseType.easeOutBack, "loopType", iTween.LoopType.none, "time", 1f));
		} 
		else if (selectedVehicle == 4 && PlayerPrefs.GetInt ("TotalCoins") > Vehicle5Price && PlayerPrefs.GetInt ("Vehicle5")==0) {
			iTween.MoveTo (unlockDialog, iTween.Hash ("y", 0f, "easeType", iTween.EaseType.easeOutBack, "loopType", iTween.LoopType.none, "time", 1f));
		} 
		else {
			iTween.MoveTo (cashDialog, iTween.Hash ("y", 0f, "easeType", iTween.EaseType.easeOutBack, "loopType", iTween.LoopType.none, "time", 1f));
		}
	}

	private void unlockFunction(){
		
		// With 1200 coins and Vehicle2Price 1000, coins become 200 and Vehicle2 becomes 1, and the
		// next setLocks call shows the vehicle as unlocked.
		if (selectedVehicle == 1 && PlayerPrefs.GetInt ("TotalCoins") > Vehicle2Price) {
			PlayerPrefs.SetInt ("TotalCoins", (PlayerPrefs.GetInt ("TotalCoins") - Vehicle2Price));
			PlayerPrefs.SetInt ("Vehicle2", 1);
			isLocked = true;
		}
		
		if (selectedVehicle == 2 && PlayerPrefs.GetInt ("TotalCoins") > Vehicle3Price) {
			PlayerPrefs.SetInt ("TotalCoins", (PlayerPrefs.GetInt ("TotalCoins") - Vehicle3Price));
			PlayerPrefs.SetInt ("Vehicle3", 1);
			isLocked = true;
		} 
		
		if (selectedVehicle == 3 && PlayerPrefs.GetInt ("TotalCoins") > Vehicle4Price) {
			PlayerPrefs.SetInt ("TotalCoins", (PlayerPrefs.GetInt ("TotalCoins") - Vehicle4Price));
			PlayerPrefs.SetInt ("Vehicle4", 1);
			isLocked = true;
		} 
		
		if (selectedVehicle == 4 && PlayerPrefs.GetInt ("TotalCoins") > Vehicle5Price) {
			PlayerPrefs.SetInt ("TotalCoins", (PlayerPrefs.GetInt ("TotalCoins") - Vehicle5Price));
			PlayerPrefs.SetInt ("Vehicle5", 1);
			isLocked = true;
		} 
		
	}

	private void setLocks(){
		// Cleared first so that only the current index can turn the image and flag back on.
		lockedImage.SetActive (false);
		isLocked = false;

		if (selectedVehicle == 0 && PlayerPrefs.GetInt ("Vehicle1")==0) {
			lockedImage.SetActive (true);
			isLocked = true;
		} 
		if (selectedVehicle == 1 && PlayerPrefs.GetInt ("Vehicle2")==0) {
			lockedImage.SetActive (true);
			isLocked = true;
		} 
		if (selectedVehicle == 2 && PlayerPrefs.GetInt ("Vehicle3")==0) {
			lockedImage.SetActive (true);
			isLocked = true;
		} 
		if (selectedVehicle == 3 && PlayerPrefs.GetInt ("Vehicle4")==0) {
			lockedImage.SetActive (true);
			isLocked = true;
		} 
		if (selectedVehicle == 4 && PlayerPrefs.GetInt ("Vehicle5")==0) {
			lockedImage.SetActive (true);
			isLocked = true;
		} 

	}
	IEnumerator disabletext(){
		// Hides the confirmation two seconds later; each press starts its own coroutine.
		yield return new WaitForSeconds(2f);
		showText.gameObject.SetActive (false);
	}


	void setAllGameObjectFalse(GameObject[] mlist){
		
		for (int a=0; a<mlist.Length; a++) {
			mlist[a].gameObject.SetActive (false);
		}
	}
	
	void setGameObjectActive(GameObject[] mlist,int n){
		// No range check is made, so n must already be a valid index into mlist.
		mlist[n].gameObject.SetActive (true);
	}




}
