using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HelperTests {
	static Transform Rect(float x, float y, float w, float h){
		var t = new GameObject("rect").transform;
		t.position = new Vector3(x, y, 0);
		((RectTransform)t).rect = new Rect { width = w, height = h };
		return t;
	}

	[Fact]
	public void CheckHitNeedsOverlapNotTouch(){
		// The second box spans x 50 to 60 and y 90 to 100, inside the first, so it counts as a
		// hit. The other two boxes start exactly at the first box's right or top edge, so they
		// only touch and count as no hit.
		Assert.Equal(1, engine.checkHit(Rect(0, 0, 100, 100), Rect(50, 90, 10, 10)));
		Assert.Equal(0, engine.checkHit(Rect(0, 0, 100, 100), Rect(100, 0, 10, 10)));
		Assert.Equal(0, engine.checkHit(Rect(0, 0, 100, 100), Rect(0, 100, 10, 10)));
	}

	[Fact]
	public void VisibleDragEnableAndSwapArrowSetTheirValues(){
		var a = new GameObject("a");
		var g = a.AddComponent<CanvasGroup>();
		var g2 = new GameObject("b").AddComponent<CanvasGroup>();
		// Each helper changes a different set of CanvasGroup fields, so each assert also checks
		// that the other fields kept their earlier values.
		engine.Visible(a.transform, false);
		Assert.Equal((0f, true, true), (g.alpha, g.interactable, g.blocksRaycasts));
		engine.Drag(a.transform, false);
		Assert.Equal((0f, true, false), (g.alpha, g.interactable, g.blocksRaycasts));
		engine.Enable(a.transform, true);
		Assert.Equal((1f, true, true), (g.alpha, g.interactable, g.blocksRaycasts));
		engine.Enable(a.transform, false);
		Assert.Equal((0f, false, false), (g.alpha, g.interactable, g.blocksRaycasts));
		// After the call the second argument is shown (alpha 1) and the first is hidden (alpha 0).
		engine.swapArrow(g2.transform, a.transform);
		Assert.Equal((1f, 0f), (g.alpha, g2.alpha));
	}

	[Fact]
	public void ChangeSpriteAndAnimate(){
		var image = new GameObject("o").AddComponent<Image>();
		var ani = image.gameObject.AddComponent<Animator>();
		var sprite = new Sprite();
		engine.changeSprite(image.transform, sprite);
		engine.Animate(ani, "chick");
		Assert.Same(sprite, image.sprite);
		Assert.Equal("chick", ani.state);
	}

	[Fact]
	public void SwipeObjectKeepsStartAndFollowsMouseInXY(){
		var swipe = new GameObject("s").AddComponent<SwipeObject>();
		swipe.transform.position = new Vector3(1, 2, 3);
		swipe.StartDrag();
		Input.mousePosition = new Vector3(40, 50, 0);
		swipe.OnDrag();
		// Pos1 keeps the position from StartDrag, while only x and y follow the mouse and z stays
		// 3.
		Assert.Equal((1f, 2f, 3f), (swipe.Pos1.x, swipe.Pos1.y, swipe.Pos1.z));
		Assert.Equal((40f, 50f, 3f), (swipe.transform.position.x, swipe.transform.position.y, swipe.transform.position.z));
	}
}
