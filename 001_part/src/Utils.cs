/*
 * Scales coordinates from an 800 by 480 layout to the screen; an x of 400 gives half the width.
 */
using UnityEngine;


public class Utils
{

 
	public static float getX(float valX)
	{
	    
		float percentage = valX / 800 * 100 ;
     	return         ((percentage)/100)  * Screen.width;   
	
	}    
	
	public static float getY(float valY)
	{
		
		float percentage = valY / 480 * 100;
		return          (percentage/100)  * Screen.height;             
	}
}
