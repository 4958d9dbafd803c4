/*
 * Plays Level 5 end to end through Program.Load and Program.Do, the same path as typed console
 * lines, then reads the resulting state from Program.level. Load rebuilds the scene and level each
 * time, but Time.time and Input.mousePosition are static and are never reset.
 */
using UnityEngine;
using Xunit;

// the stand-in's clock and mouse are shared
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Level5Tests {
	static Level5 level { get { return Program.level; } }

	static CanvasGroup Group(Transform t){
		return t.GetComponent<CanvasGroup>();
	}

	/// <summary>
	/// Waiting 2.1 s goes past the 2 s mark at which WaterTheChick still finds the bags blocked, so
	/// the bags can be dragged afterwards.
	/// </summary>
	static void Water(){
		Program.Load();
		Program.Do("bucket 420 120");
		Program.Do("wait 2.1");
	}

	[Fact]
	public void WaterTheChick(){
		Program.Load();
		Program.Do("bucket 200 100");
		// A drop at 200,100 leaves the bucket back at its start, 60,50, and starts no saucer
		// animation.
		Assert.Equal((60f, 50f, null), (level.Bucket.position.x, level.Bucket.position.y, level.water_ani.state));
		Program.Do("bucket 420 120");
		Assert.Equal((0f, 60f, 50f), (Group(level.Bucket).alpha, level.Bucket.position.x, level.Bucket.position.y));
		Assert.Equal(("saucer_waterfill", false), (level.water_ani.state, level.water.activeSelf));
		// At 2 s nothing has changed yet; 0.1 s more brings back the bucket, the chick animation,
		// Arrow3 and a draggable bag1.
		Program.Do("wait 2");
		Assert.Equal((0f, null, false), (Group(level.Bucket).alpha, level.chick_ani.state, Group(level.bags[0]).blocksRaycasts));
		Program.Do("wait 0.1");
		Assert.Equal((1f, "chick", 1f, true), (Group(level.Bucket).alpha, level.chick_ani.state, Group(level.Arrow3).alpha, Group(level.bags[0]).blocksRaycasts));
		Program.Do("bucket 420 120");
		Assert.Equal(1f, Group(level.Bucket).alpha);
	}

	[Fact]
	public void FeedTheHens(){
		Water();
		Program.Do("bag2 610 450");
		Program.Do("bag1 300 300");
		// The inactive second pile shows that the bag2 drop at 360 had no effect.
		Assert.Equal((60f, 300f, false), (level.bags[0].position.x, level.bags[0].position.y, level.feed_obj[1].activeSelf));
		Program.Do("bag1 610 300");
		Assert.Equal((true, "Seed_pile", null), (level.feed_obj[0].activeSelf, level.feed_anim[0].state, level.hen_ani[0].state));
		Program.Do("wait 2.1");
		Assert.Equal("hen_front_feeding", level.hen_ani[0].state);
		Assert.Equal((false, true), (Group(level.bags[0]).blocksRaycasts, Group(level.bags[1]).blocksRaycasts));
	}

	[Fact]
	public void EndTheLevel(){
		Water();
		Program.Do("bag1 610 300");
		Program.Do("wait 2.1");
		Program.Do("bag2 610 450");
		// The popup stays hidden for 5 s after the second feeding and appears within 0.2 s more,
		// through the OnEndEvent listener that Load added.
		Program.Do("wait 5");
		Assert.Equal(("hen_front_feeding", false), (level.hen_ani[1].state, level.popup.activeSelf));
		Program.Do("wait 0.2");
		Assert.True(level.popup.activeSelf);
	}
}
