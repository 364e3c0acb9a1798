/*
 * Lets the player browse vehicle models, choose an owned one or continue to the upgrade scene, and
 * buy locked ones with saved coins. Each frame, Update casts the pointer through the HUD camera
 * for the arrow, select, upgrade and back buttons, and through the main camera for the dialog
 * buttons. It then derives arrow visibility and the lock flag from selectedVehicle. The chosen car
 * is saved one-based as Vehicle, which CarBulletSelect uses to show the matching model.
 */
using UnityEngine;

public class VehicleSelection : MonoBehaviour {

	public Camera HudCamera;
	public GameObject leftButton , rightButton , backButton ,selectButton , upgradeButton , bulletUpgrade ,totalEarningTxt;
	public GameObject lockedImage , cashDialog , cashDialogButton , unlockDialog , unlockDialogYesButton , unlockDialogNoButton;
	
	/// <summary>
	/// Rebuilt each frame by setLocks, so it reflects the VehicleN key for the current index.
	/// </summary>
	bool isLocked;
	
	/// <summary>
	/// Vehicle models indexed by selectedVehicle; the lock and price checks cover indices 0 to 4.
	/// </summary>
	public GameObject[] List;
	public int Vehicle2Price , Vehicle3Price , Vehicle4Price , Vehicle5Price;
	/// <summary>
	/// Zero-based and public, so its starting value comes from the inspector; it is saved one-based
	/// as Vehicle.
	/// </summary>
	public int selectedVehicle;
	
	private string[] scenes = {"Main" , "MainOne", "MainTwo" , "MainThree", "MainFour" , "MainFive"};
	RaycastHit hit;
	Ray myRay;
	
	RaycastHit hit2;
	Ray myRay2;
	/// <summary>
	/// Played only on a successful purchase; button clicks use the AudioSource on this object
	/// instead.
	/// </summary>
	public AudioSource sound = null;
	
	void Start () {
		// The time scale is set back to 1 so anything scaled by time runs at normal speed in this
		// scene.
		Time.timeScale = 1.0f;
		isLocked = false;	
		totalEarningTxt.transform.GetComponent<TextMesh> ().text = " $" + PlayerPrefs.GetInt ("TotalCoins") + " ";
		
		// The first vehicle is always marked owned, so index 0 never shows as locked.
		PlayerPrefs.SetInt ("Vehicle1",1);
	}
	
	// Update is called once per frame
	void Update () {
		
		myRay = 
			HudCamera.ScreenPointToRay (Input.mousePosition);		
		
		// Acts on mouse release, and only when the ray hits a collider; buttonFunctions matches
		// that collider against each button.
		if(Physics.Raycast (myRay,out hit) && Input.GetMouseButtonUp(0) )
		{	
			buttonFunctions (hit);
		}
		
		myRay2 = 
			Camera.main.ScreenPointToRay (Input.mousePosition);		
		
		if(Physics.Raycast (myRay2,out hit2) && Input.GetMouseButtonUp(0) )
		{	
			hit2Functions (hit2);
		}
		// Arrows and lock state follow whatever index this frame's click left behind.
		setLeftRightButtons (selectedVehicle,0, (List.Length)-1);
		setLocks ();
	}
	
	void buttonFunctions(RaycastHit mhit)
	{
		
		if(mhit.collider.gameObject == backButton.gameObject)
		{
			GetComponent<AudioSource>().Play();
			
			Application.LoadLevel ("FirstMain");
		}
		
		if(mhit.collider.gameObject == selectButton.gameObject)
		{
			
			if(isLocked)
			{
				showDialogs();
			}
			else
			{
				
				// Stored one-based: index 2 is saved as 3, and CarBulletSelect then activates
				// carss[2].
				PlayerPrefs.SetInt ("Vehicle" ,  (selectedVehicle +1));
				GetComponent<AudioSource>().Play();
			}
		} 
		
		if(mhit.collider.gameObject == upgradeButton.gameObject)
		{
			if(isLocked)
			{
				showDialogs();
			}
			else
			{
				GetComponent<AudioSource>().Play();
				// The choice is saved before Upgrade loads, so the stored Vehicle matches the
				// model on screen.
				PlayerPrefs.SetInt ("Vehicle" ,  (selectedVehicle +1));
				Application.LoadLevel ("Upgrade");
			}
		}
		
		if(mhit.collider.gameObject == leftButton.gameObject)
		{
			// No range check; setLeftRightButtons hides this arrow at index 0, and a hidden button
			// cannot be hit.
			selectedVehicle-=1;
			setAllGameObjectFalse (List);
			setGameObjectActive(List , selectedVehicle);
	
		}
		
		if(mhit.collider.gameObject == rightButton.gameObject)
		{
			selectedVehicle+=1;
			setAllGameObjectFalse (List);
			setGameObjectActive(List , selectedVehicle);
		
		}
	}
	
	void hit2Functions(RaycastHit mhit)
	{
		if(mhit.collider.gameObject == cashDialogButton.gameObject)
		{
		
			iTween.MoveTo(cashDialog , iTween.Hash("y" , -20.92f , 
			                                       "easeType" , iTween.EaseType.easeInBack,
			                                       "loopType" , iTween.LoopType.none,
			                                       "time" , 1.0f));
		}
		
		if(mhit.collider.gameObject == unlockDialogYesButton.gameObject)
		{
			unlockFunction();
			// Refreshes the balance after unlockFunction, so the shown coins drop by the price
			// just paid.
			totalEarningTxt.transform.GetComponent<TextMesh>().text = " " + PlayerPrefs.GetInt("TotalCoins") + " $";
			
			iTween.MoveTo(unlockDialog , iTween.Hash("y" , -20.92f , 
			                                         "easeType" , iTween.EaseType.easeInBack,
			                                         "loopType" , iTween.LoopType.none,
			                                         "time" , 1.0f));
			
		}
		
		if(mhit.collider.gameObject == unlockDialogNoButton.gameObject)
		{
			
			iTween.MoveTo(unlockDialog , iTween.Hash("y" , -20.92f , 
			                                         "easeType" , iTween.EaseType.easeInBack,
			                                         "loopType" , iTween.LoopType.none,
			                                         "time" , 1.0f));
		}
	}
	
	void setLeftRightButtons(int number , int min , int max)
	{
		// With five vehicles, min is 0 and max is 4: index 0 hides left, index 4 hides right, and
		// the others show both.
		if(number != min && number != max)
		{
			rightButton.SetActive (true);
			leftButton.SetActive (true);
		}
		
		if(number == min)
		{
			leftButton.SetActive (false);
			rightButton.SetActive (true);
		}
		
		if(number == max)
		{
			rightButton.SetActive (false);
			leftButton.SetActive (true);
		}
		
	}
	
	void showDialogs()
	{
		// Unlock appears only if coins strictly exceed the price and the car is unowned.
		// Otherwise, including equal coins, index 0 or an owned car, the cash dialog slides in to
		// y -1.5.
		if(selectedVehicle == 1 && PlayerPrefs.GetInt ("TotalCoins") > Vehicle2Price && PlayerPrefs.GetInt("Vehicle2")==0)
		{
			iTween.MoveTo(unlockDialog , iTween.Hash("y" , -1.5f , 
			                                         "easeType" , iTween.EaseType.easeOutBack,
			                                         "loopType" , iTween.LoopType.none,
			                                         "time" , 1.0f));
		}
		else if(selectedVehicle == 2 && PlayerPrefs.GetInt ("TotalCoins") >Vehicle3Price && PlayerPrefs.GetInt("Vehicle3")==0)
		{
			iTween.MoveTo(unlockDialog , iTween.Hash("y" , -1.5f , 
			                                         "easeType" , iTween.EaseType.easeOutBack,
			                                         "loopType" , iTween.LoopType.none,
			                                         "time" , 1.0f));
		}
		else if(selectedVehicle == 3 && PlayerPrefs.GetInt ("TotalCoins") >Vehicle4Price && PlayerPrefs.GetInt("Vehicle4")==0)
		{
			iTween.MoveTo(unlockDialog , iTween.Hash("y" , -1.5f , 
			                                         "easeType" , iTween.EaseType.easeOutBack,
			                                         "loopType" , iTween.LoopType.none,
			                                         "time" , 1.0f));
		}
		else if(selectedVehicle == 4 && PlayerPrefs.GetInt ("TotalCoins") >Vehicle5Price && PlayerPrefs.GetInt("Vehicle5")==0)
		{
			iTween.MoveTo(unlockDialog , iTween.Hash("y" , -1.5f , 
			                                         "easeType" , iTween.EaseType.easeOutBack,
			                                         "loopType" , iTween.LoopType.none,
			                                         "time" , 1.0f));
		}
		
		else
		{
			iTween.MoveTo(cashDialog , iTween.Hash("y" , -1.5f , 
			                                       "easeType" , iTween.EaseType.easeOutBack,
			                                       "loopType" , iTween.LoopType.none,
			                                       "time" , 1.0f));
		}
	}
	
	void unlockFunction()
	{
		// Example: 1000 coins with Vehicle2Price 700 leaves 300 and sets Vehicle2 to 1; the next
		// setLocks then clears the lock. At most one branch matches, since each checks a different
		// index.
		if(selectedVehicle == 1 && PlayerPrefs.GetInt ("TotalCoins") >Vehicle2Price)
		{
			sound.Play();
			PlayerPrefs.SetInt ("TotalCoins" , (PlayerPrefs.GetInt ("TotalCoins")-Vehicle2Price));
			PlayerPrefs.SetInt ("Vehicle2" ,   1);
			isLocked = true;
			
		}
		if(selectedVehicle == 2 && PlayerPrefs.GetInt ("TotalCoins") >Vehicle3Price)
		{
			sound.Play();
			PlayerPrefs.SetInt ("TotalCoins" , (PlayerPrefs.GetInt ("TotalCoins")-Vehicle3Price));
			PlayerPrefs.SetInt ("Vehicle3" ,   1);
			isLocked = true;
			
		}
		if(selectedVehicle == 3 && PlayerPrefs.GetInt ("TotalCoins") >Vehicle4Price)
		{
			sound.Play();
			PlayerPrefs.SetInt ("TotalCoins" , (PlayerPrefs.GetInt ("TotalCoins")-Vehicle4Price));
			PlayerPrefs.SetInt ("Vehicle4" ,   1);
			isLocked = true;
		}
		if(selectedVehicle == 4 && PlayerPrefs.GetInt ("TotalCoins") >Vehicle5Price)
		{
			sound.Play();
			
			PlayerPrefs.SetInt ("TotalCoins" , (PlayerPrefs.GetInt ("TotalCoins")-Vehicle5Price));
			
			PlayerPrefs.SetInt ("Vehicle5" ,   1);
			isLocked = true;
		}
	}
	
	void setLocks()
	{
		// Cleared first, then locked only when the current index's VehicleN key is 0; indices past
		// 4 stay unlocked.
		lockedImage.SetActive (false);
		isLocked = false;
		
		if(selectedVehicle == 0 && PlayerPrefs.GetInt ("Vehicle1")==0)
		{
			lockedImage.SetActive (true);
			isLocked = true;	
		}
		if(selectedVehicle == 1 && PlayerPrefs.GetInt ("Vehicle2")==0)
		{
			lockedImage.SetActive (true);
			isLocked = true;	
		}
		if(selectedVehicle == 2 && PlayerPrefs.GetInt ("Vehicle3")==0)
		{
			lockedImage.SetActive (true);
			isLocked = true;	
		}
		if(selectedVehicle == 3 && PlayerPrefs.GetInt ("Vehicle4")==0)
		{
			lockedImage.SetActive (true);
			isLocked = true;	
		}
		if(selectedVehicle == 4 && PlayerPrefs.GetInt ("Vehicle5")==0)
		{
			lockedImage.SetActive (true);
			isLocked = true;	
		}
		
	}
	
	/// <summary>
	/// Hides every model so setGameObjectActive can leave just the selected one visible.
	/// </summary>
	void setAllGameObjectFalse(GameObject[] mlist)
	{	
		for(int a =0 ; a<mlist.Length ; a++)
		{
			mlist[a].gameObject.SetActive (false);
			
		}
	}
	
	void setGameObjectActive(GameObject[]mlist , int n)
	{	
		mlist[n].gameObject.SetActive (true);
	}
}
