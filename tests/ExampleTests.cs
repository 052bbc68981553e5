/*
 * Loads the inventory and tween example scenes, drives them with clicks and engine time, and
 * checks their labels, child objects, colours and log output.
 */
using UnityEngine;
using Xunit;

public class ExampleTests : GameTest {

	[Fact]
	public void InventoryEquipsAtStartAndSwapsThroughTheHand () {
		Load("InventoryScene");
		Assert.Contains("Helmet", Label("HeadSlot"));
		Assert.Contains("Sword", Label("WeaponSlot"));
		Assert.Contains("warning: Can't resolve the item ID of 42", output.ToString());
		Engine.Frame();
		// One frame later EquipItems has removed itself, and the sword model is attached under
		// WeaponPoint.
		Assert.Null(GameObject.Find("Character").GetComponent<EquipItems>());
		Assert.Equal("SwordModel", GameObject.Find("WeaponPoint").transform.GetChild(0).gameObject.name);

		// With only the Axe left in the database, the random pick is certain.
		InvDatabase.list[0].items.RemoveAll(item => item.id != 4);
		Program.Click("EquipRandomBtn");
		Assert.Contains("Axe", Label("WeaponSlot"));
		Engine.Frame();
		Assert.Equal("AxeModel", GameObject.Find("WeaponPoint").transform.GetChild(0).gameObject.name);

		// A click picks the item up and a second click drops it into the clicked slot. A helmet
		// held over WeaponSlot stays in hand and leaves the slot empty.
		Program.Click("WeaponSlot");
		Program.Click("BagSlot1");
		Assert.Equal("", Label("WeaponSlot"));
		Assert.Contains("Axe", Label("BagSlot1"));
		Assert.Equal(0, GameObject.Find("WeaponPoint").transform.childCount);
		Program.Click("HeadSlot");
		Program.Click("WeaponSlot");
		Assert.Contains("Helmet", UIItemSlot.inHand.name);
		Assert.Equal("", Label("WeaponSlot"));

		// With an empty database the button equips nothing.
		InvDatabase.list[0].items.Clear();
		Program.Click("EquipRandomBtn");
		Assert.Equal("", Label("WeaponSlot"));
	}

	[Fact]
	public void TweenExampleGlidesColoursTurnsAndScalesTheButton () {
		Load("TweenScene");
		RectTransform button = (RectTransform)GameObject.Find("Button").transform;
		Engine.Run(29 * Engine.deltaTime);
		Assert.Equal(100f, button.anchoredPosition.y, 3);
		Assert.Equal(200f, button.anchoredPosition.x, 3);
		Assert.Equal(Color.green, button.GetComponent<UnityEngine.UI.Image>().color);
		Assert.Contains("volume:0.5", output.ToString());
		Engine.Run(2.5f);
		Assert.Equal(-100f, button.anchoredPosition.y, 3);
		Assert.Equal(90f, button.rotation.eulerAngles.z, 3);
		Engine.Run(2f);
		Assert.Equal(2f, button.localScale.x, 3);
		Assert.Equal(0f, button.rotation.eulerAngles.z, 3);

		// With no button assigned, UIExampleCS logs an error and starts no tween on its object.
		GameObject bare = new GameObject("bare");
		bare.AddComponent<UIExampleCS>();
		Engine.Frame();
		Assert.Contains("error: Button not assigned!", output.ToString());
		Assert.False(LeanTween.isTweening(bare));
	}
}
