/*
 * Static helpers that act on UI objects through their CanvasGroup, Image, Animator and
 * RectTransform, and each expects that component to be present. Visible sets only alpha and Drag
 * sets only blocksRaycasts, while Enable sets alpha, interactable and blocksRaycasts together.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


[System.Serializable]
public class engine : MonoBehaviour
{
	public static void Visible(Transform GameObj, bool mode){

		if(mode == true){
			GameObj.GetComponent<CanvasGroup>().alpha = 1;
		}else {
			GameObj.GetComponent<CanvasGroup>().alpha = 0;
		}				
	}
	
	/// <summary>
	/// Alpha is left alone, so an object hidden with Visible can still take pointer events.
	/// </summary>
	public static void Drag(Transform GameObj, bool mode){

		if(mode == true)	GameObj.GetComponent<CanvasGroup>().blocksRaycasts = true; 
		else GameObj.GetComponent<CanvasGroup>().blocksRaycasts = false; 
					
	}
	
	public static void Enable(Transform GameObj, bool mode){
	
		if(mode == true){
			GameObj.GetComponent<CanvasGroup>().alpha = 1;
			GameObj.GetComponent<CanvasGroup>().interactable = true;
			GameObj.GetComponent<CanvasGroup>().blocksRaycasts = true;
		}else {
			GameObj.GetComponent<CanvasGroup>().alpha = 0;
			GameObj.GetComponent<CanvasGroup>().interactable = false;
			GameObj.GetComponent<CanvasGroup>().blocksRaycasts= false;
		}

	}
	
	public static void changeSprite(Transform GameObj, Sprite img){
		GameObj.GetComponent<Image>().sprite = img;
	}
	
	public static void Animate(Animator GameObj, string state){
		GameObj.GetComponent<Animator>().Play(state);	
	}
	
	/// <summary>
	/// Changes only alpha: the first object is hidden and the second shown.
	/// </summary>
	public static void swapArrow(Transform GameObj, Transform GameObj2){
		GameObj.GetComponent<CanvasGroup>().alpha = 0;
		GameObj2.GetComponent<CanvasGroup>().alpha= 1;	
	}

	
	/// <summary>
	/// Treats each position as the lower-left corner and each rect size as its extent, and returns
	/// 1 on overlap and 0 otherwise. For example, 100×100 rects at x 0 and 50 overlap and give 1.
	/// At x 0 and 100, 100 &gt; 100 fails and gives 0, so edges that only touch count as a miss.
	/// </summary>
	public static int checkHit(Transform Coll, Transform Coll2){
		float w = Coll.GetComponent<RectTransform>().rect.width;
		float h = Coll.GetComponent<RectTransform>().rect.height;
		float x1 = Coll.transform.position.x;
		float y1 = Coll.transform.position.y;
		
		float w2 = Coll2.GetComponent<RectTransform>().rect.width;
		float h2 = Coll2.GetComponent<RectTransform>().rect.height;
		float x2 = Coll2.transform.position.x;
		float y2 = Coll2.transform.position.y;
		
		if (x1 < x2 + w2 && x1 + w > x2 && y1 < y2 + h2 && h + y1  > y2){
		    return 1;
		}else return 0;
	}	
	

}
