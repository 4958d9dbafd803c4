/*
 * Runs one drag-and-drop level in order: drop the bucket on the chick, then drop bag 0 and bag 1
 * on their targets. Each drop is tested with engine.checkHit, and a miss snaps the item back to
 * its saved position. Each hit plays an animation and starts a 2.1 s coroutine that calls the next
 * step (Set2, then Set3). bcount picks the current bag in every bag array. After bag 1, EndGame
 * waits 3 s and invokes OnEndEvent with popup.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

[System.Serializable]public class Level5 : MonoBehaviour {
	
	public Transform Arrow1;
	public Transform Arrow2;
	public Transform Arrow3;
	public Transform Arrow4;
	/// <summary>
	/// Arrows[0] is the hint shown while bag 1 is being dragged.
	/// </summary>
	public Transform[] Arrows;
	
	//bucket
	public Transform Bucket;
	/// <summary>
	/// Set in Set1; the bucket returns here after both a hit and a miss.
	/// </summary>
	public Vector3 bucketPos;
	public Sprite bucketEmpty;

	public Animator chick_ani;
	public Transform chickHit;
	public GameObject water;
	public Animator water_ani;

	public Transform[] bags;
	public Vector3[] bagPos;
	public Sprite bagEmpty;
	/// <summary>
	/// Index of the current bag, 0 or 1; it selects from bags, bagPos, hit, feed_obj, feed_anim and
	/// hen_ani.
	/// </summary>
	public int bcount;

	public Transform[] hit;

	public Animator[] feed_anim;
	public GameObject[] feed_obj;

	public Transform[] hen2;
	public Animator[] hen_ani;

	public Transform[] hen;
	public string[] anitxt = { "eating","eating2","eating3" };
	public GameObject popup;
	public GameObject gui;
	public EndEvent OnEndEvent;
	


	public void Start(){
		Set1();
		
		// Saves only the first two bag positions, so bags and bagPos need at least two entries.
		for(int i=0;i < 2; i++){
	 		bagPos[i] = bags[i].transform.position;
	 	}
	}

	public void Set1(){
		bucketPos = Bucket.transform.position;
		// blocksRaycasts on lets the bucket receive pointer drags.
		engine.Drag(Bucket,true);
	}
	
	public void BucketDrag(){
		engine.swapArrow(Arrow1,Arrow2);
		Arrow1.GetComponent<AudioSource>().Play();
	}
	
	public void BucketDrop(){
		var _hit = engine.checkHit(Bucket,chickHit);
		if(_hit == 1){
			// On a hit the bucket is hidden, locked and sent back at once. Set2 follows 2.1 s later
			// through water_anim.
			engine.Visible(Bucket, false); 
			engine.Drag(Bucket,false);
			Bucket.transform.position = bucketPos;
			engine.Visible(Arrow2, true);
			engine.Animate(water_ani,"saucer_waterfill");	
			water.SetActive(false);
			Bucket.GetComponent<AudioSource>().Play();
			StartCoroutine(water_anim(2.1f));
		}else{
			Bucket.transform.position = bucketPos;
		}
	}
	
	public void Set2(){
		engine.Visible(Bucket,true);
		engine.Animate(chick_ani,"chick");	
		
		engine.swapArrow(Arrow2,Arrow3);
		// Only the current bag is made draggable; the next one waits for Set3.
		engine.Drag(bags[bcount],true); 
		
	}	
	
	public void bagDrag(){
		Arrow1.GetComponent<AudioSource>().Play();
		// The hint follows the bag: 0 shows Arrow4, 1 shows Arrows[0].
		if(bcount<1)	engine.swapArrow(Arrow3,Arrow4); 
		else engine.swapArrow(Arrow3,Arrows[0]);
	}
	
	public void bagDrop(){
		var _hit = engine.checkHit(bags[bcount],hit[bcount]);
		if(_hit == 1){
			Arrow3.GetComponent<AudioSource>().Play();
			engine.Drag(bags[bcount],false);
			bags[bcount].transform.position = bagPos[bcount];
			engine.Visible(bags[bcount],false);
			// Hides the hint that bagDrag showed for this bag.
			if(bcount == 0)engine.Visible(Arrow4,false);
			if(bcount == 1)engine.Visible(Arrows[0],false);	
			
			feed_obj[bcount].SetActive(true);	
			engine.Animate(feed_anim[bcount],"Seed_pile");		
			StartCoroutine(feed_ani(2.1f)); 
			
		}else{
			// The bag stays draggable after a miss, so the player can try again.
			bags[bcount].transform.position = bagPos[bcount];
		}
	}
	
	/// <summary>
	/// With bcount 0, bag 0 reappears, hen 0 feeds, bcount becomes 1 and bag 1 becomes draggable.
	/// With bcount 1, the level ends through Set4.
	/// </summary>
	public void Set3(){
		engine.Visible(bags[bcount],true);
		engine.Animate(hen_ani[bcount],"hen_front_feeding");
		if(bcount != 1){
		  	bcount ++;
		  	if(bcount <= 1){
				// Arrow2 has been visible since the bucket hit and is swapped back to Arrow3.
				engine.swapArrow(Arrow2,Arrow3);
				engine.Drag(bags[bcount],true);
			}
			else {
				engine.swapArrow(Arrow2,Arrows[0]);
			}
		}
		else {
			Debug.Log("go set4");
			Set4();
		}
	}
	
	public void Set4(){
		StartCoroutine(EndGame(3));
	}

	
	//func for time
    public IEnumerator EndGame(float time) {
        yield return new WaitForSeconds(time);

        // send event
        if( OnEndEvent != null ){
            OnEndEvent.Invoke(popup);
        }
		Arrow2.GetComponent<AudioSource>().Play();
    } 
    
    public IEnumerator water_anim(float time) {
        yield return new WaitForSeconds (time);
		// Stops the pour sound that BucketDrop started.
		Bucket.GetComponent<AudioSource>().Stop();
    	Set2();
    }
    
    public IEnumerator feed_ani(float time) {
        yield return new WaitForSeconds (time);
    	// bcount is still the dropped bag's index here, so Set3 reveals that same bag.
    	Set3();
    }
}
