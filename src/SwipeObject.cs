/*
 * Makes its object follow the pointer during a drag, and StartDrag records the starting position
 * in Pos1. On drag end it tests whether its rect overlaps another object's rect, using the same
 * test as engine.checkHit.
 */
using UnityEngine;
using System;
using UnityEngine.Events;

[System.Serializable]
public class SwipeObject : MonoBehaviour {
	public Vector3 Pos1;
	
	public void OnDrag () {
	 	Vector3 pos = transform.position;
	 	// Only x and y follow the pointer, and z keeps its value.
	 	pos.x = Input.mousePosition.x;
	 	pos.y = Input.mousePosition.y;
	 	transform.position = pos;
	}
	
	public void onDragEnd(Transform Coll){
		var w = Coll.GetComponent<RectTransform>().rect.width;
		var h = Coll.GetComponent<RectTransform>().rect.height;
		var x1 = Coll.transform.position.x;
		var y1 = Coll.transform.position.y;
		
		var w2 = GetComponent<RectTransform>().rect.width;
		var h2 = GetComponent<RectTransform>().rect.height;
		var x2 = transform.position.x;
		var y2 = transform.position.y;
		
		if (x1 < x2 + w2 && x1 + w > x2 && y1 < y2 + h2 && h + y1  > y2){
    		if(Application.loadedLevelName == "Level7"){
			}
		}
	}
	
	public void StartDrag(){
		 Pos1 = transform.position;// save position
	}
}
