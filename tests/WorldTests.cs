/*
 * Checks world objects in the test scene: pooled spawners placing objects at a pivot, movers
 * advancing and recycling, the destroyer, click-to-move input, hover tint, sprite-sheet animation
 * and hidden touch buttons. Tests find objects by name through Scenes and drive them by sending
 * Unity messages or setting public fields. They check results after Engine.Frame steps. Pool
 * objects are told apart by tag, and an object placed by a spawner is recognised by its x of 40.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests
{
	/// <summary>
	/// These are the tags of the pools whose spawners must each place exactly one object at the
	/// pivot on the first frame.
	/// </summary>
	static readonly string[] Pools = { "meteorit", "nlo", "molniaDvig", "blackHole", "Monster", "glavar", "star" };

	/// <summary>Stops every pooled mover, so that objects stay where their spawner put them.</summary>
	static void HoldMovers()
	{
		// Three meteors, ufos and stars, two groups, holes and monsters, and the boss are frozen
		// by setting their speed to 0.
		for (int i = 0; i < 3; i++)
		{
			Scenes.Get<MeteoritForIstance>("Meteor" + i).speed = 0;
			Scenes.Get<MeteoritForIstance>("Ufo" + i).speed = 0;
			Scenes.Get<ReferenceObjForIstance>("Star" + i).speed = 0;
		}
		for (int i = 0; i < 2; i++)
		{
			Scenes.Get<ObjForIstance>("Group" + i).speed = 0;
			Scenes.Get<objForIstance>("Hole" + i).speed = 0;
			Scenes.Get<MonsterForIstance>("Monster" + i).speed = 0;
		}
		Scenes.Get<MonsterForIstance>("Boss").speed = 0;
	}

	static GameObject[] AtPivot(string tag)
	{
		// The exact comparison with 40 only matches objects that have not moved since placement,
		// which is why HoldMovers zeroes every speed first.
		return GameObject.FindGameObjectsWithTag(tag).Where(go => go.transform.position.x == 40).ToArray();
	}

	[Fact]
	public void Job17_SpawnersPlaceTheNextPoolObjectAtThePivotWhenTheirCountdownRunsOut()
	{
		Play.Menu();
		Engine.LoadLevel("test_Cosmo");
		HoldMovers();
		InstanserReferenceObj stars = Scenes.Get<InstanserReferenceObj>("StarSpawner");
		// The minimum star interval is lowered to 0.5 before the first frame, and the later count
		// of three stars at the pivot depends on it.
		stars.chastotaMin = 0.5f;
		Engine.Frame();
		foreach (string tag in Pools)
		{
			GameObject placed = Assert.Single(AtPivot(tag));
			float y = placed.transform.position.y;
			// Y must be a whole number from -4 to 4.
			Assert.True(y == (int)y && y >= -4 && y < 5, tag + " " + y);
			Assert.Equal(0, placed.transform.position.z);
		}
		InstanserHoles holes = Scenes.Get<InstanserHoles>("HoleSpawner");
		// Each drawn countdown must lie in [min, max) and must never equal max.
		foreach ((float next, float min, float max) in new[] { (stars.chastota, stars.chastotaMin, stars.chastotaMax), (holes.chastota, holes.chastotaMin, holes.chastotaMax) })
		{
			Assert.InRange(next, min, max);
			Assert.NotEqual(max, next);
		}
		// After 125 more frames the meteor pool has placed a second object and the star pool two
		// more, while the ufo pool still has only one.
		Play.Frames(125);
		Assert.Equal(2, AtPivot("meteorit").Length);
		Assert.Equal(3, AtPivot("star").Length);
		Assert.Single(AtPivot("nlo"));
	}

	[Fact]
	public void Job18_MoversMoveByTheirSpeedAndRecycleOutOfViewAfterTheirTimer()
	{
		PlayerPlanetControll p = Play.Level();
		// Holding Fire for one frame fires a bullet, which is then found by its tag.
		Play.Press("Fire", true);
		Engine.Frame();
		Play.Press("Fire", false);
		GameObject bullet = GameObject.FindGameObjectWithTag("bullet");
		(GameObject go, int speed)[] movers =
		{
			(Scenes.Get("Meteor0"), Scenes.Get<MeteoritForIstance>("Meteor0").speed),
			(Scenes.Get("Group0"), Scenes.Get<ObjForIstance>("Group0").speed),
			(Scenes.Get("Hole0"), Scenes.Get<objForIstance>("Hole0").speed),
			(Scenes.Get("Star0"), Scenes.Get<ReferenceObjForIstance>("Star0").speed),
			(Scenes.Get("Monster0"), Scenes.Get<MonsterForIstance>("Monster0").speed),
			(bullet, bullet.GetComponent<BulletForIstance>().speed),
		};
		float[] x = movers.Select(m => m.go.transform.position.x).ToArray();
		Engine.Frame();
		// One frame moves each object along x by speed · Play.Step. Speed -10 with a step of 0.02
		// would move it by -0.2.
		for (int i = 0; i < movers.Length; i++)
			Assert.Equal(x[i] + movers[i].speed * Play.Step, movers[i].go.transform.position.x, 3);

		GameObject meteor = Scenes.Get("Meteor0");
		// While the timer has not run out, becoming invisible leaves the meteor active. Once the
		// timer is negative, the meteor is deactivated and given a new speed in [-24, -5].
		meteor.SendMessage("OnBecameInvisible");
		Assert.True(meteor.activeSelf);
		meteor.GetComponent<MeteoritForIstance>().timer = -1;
		meteor.SendMessage("OnBecameInvisible");
		Assert.False(meteor.activeSelf);
		Assert.InRange(meteor.GetComponent<MeteoritForIstance>().speed, -24, -5);

		GameObject group = Scenes.Get("Group0");
		// After the player touches oxy0, recycling Group0 still leaves oxy0 active.
		Play.Touch(p, "oxy0");
		group.GetComponent<ObjForIstance>().timer = -1;
		group.SendMessage("OnBecameInvisible");
		Assert.False(group.activeSelf);
		Assert.True(Scenes.Get("oxy0").activeSelf);

		GameObject star = Scenes.Get("Star0");
		// The star is deactivated on its first OnBecameInvisible without any timer change. The
		// bullet with a negative timer stays active and only gets a new speed in [-24, -5].
		star.SendMessage("OnBecameInvisible");
		Assert.False(star.activeSelf);
		BulletForIstance mover = bullet.GetComponent<BulletForIstance>();
		mover.timer = -1;
		bullet.SendMessage("OnBecameInvisible");
		Assert.True(bullet.activeSelf);
		Assert.InRange(mover.speed, -24, -5);
	}

	[Fact]
	public void Job19_TheDestroyerDestroysWhatEntersIt()
	{
		Play.Level();
		GameObject meteor = Scenes.Get("Meteor2");
		// Contact with Destroyer removes both the meteor and Meteor2Body from Engine.objects.
		Scenes.Contact(Scenes.Get("Destroyer"), meteor);
		Assert.DoesNotContain(meteor, Engine.objects);
		Assert.DoesNotContain(Scenes.Get("Meteor2Body"), Engine.objects);
	}

	[Fact]
	public void Job20_AClickGivesTheMotorTheDirectionFromTheAxes()
	{
		Play.Level();
		CharacterMotor motor = Scenes.Get<CharacterMotor>("FPSController");
		// The axes and Jump alone leave the direction zero, and only a frame with mouse button 0
		// down sets it.
		Input.axes["Horizontal"] = 0.6f;
		Input.buttons.Add("Jump");
		Engine.Frame();
		Assert.Equal(Vector3.zero, motor.inputMoveDirection);
		Input.mouseButtonsDown.Add(0);
		Engine.Frame();
		// Z is Play.Step·25. The vector (0.6, 0, z) is then rescaled so that its length becomes
		// its squared length: d / |d| · |d|².
		Vector3 direction = new Vector3(0.6f, 0, Play.Step * 25);
		float length = direction.magnitude;
		Vector3 expected = direction / length * (length * length);
		Assert.Equal(expected.x, motor.inputMoveDirection.x, 4);
		Assert.Equal(expected.z, motor.inputMoveDirection.z, 4);
		Assert.True(motor.inputJump);
	}

	[Fact]
	public void Job21_HoverTintsTheButtonBlueAndBackToWhite()
	{
		Play.Level();
		GameObject button = Scenes.Get("HoverButton");
		button.SendMessage("OnMouseEnter");
		Assert.Equal(Color.blue, button.renderer.material.color);
		button.SendMessage("OnMouseExit");
		Assert.Equal(Color.white, button.renderer.material.color);
	}

	[Fact]
	public void Job22_SpriteAnimationScalesToOneFrameAndStepsThroughThem()
	{
		Play.Level();
		spriteAnimation sprite = Scenes.Get<spriteAnimation>("Sprite");
		Material material = sprite.renderer.sharedMaterial;
		// The texture scale is one cell of the sheet, so 4 columns and 2 rows give (0.25, 0.5).
		Assert.Equal(new Vector2(1f / sprite.columns, 1f / sprite.rows), material.GetTextureScale("_MainTex"));
		int frames = sprite.columns * sprite.rows;
		// Cells are read row by row, and the loop runs one step past the last cell to check the
		// wrap to index 0. The first check already expects cell 1. With 4 columns and 2 rows,
		// index 5 gives the offset (0.25, 0.5).
		for (int step = 1; step <= frames + 1; step++)
		{
			int index = step % frames;
			Assert.Equal(new Vector2((float)(index % sprite.columns) / sprite.columns, (float)(index / sprite.columns) / sprite.rows), material.GetTextureOffset("_MainTex"));
			Engine.Frame(1f / sprite.framesPerSecond);
		}
	}

	[Fact]
	public void Job23_AHiddenTouchButtonIsDestroyed()
	{
		Play.Level();
		// Once the level is loaded, TouchHidden is gone from Engine.objects while the visible
		// TouchFire remains.
		Assert.DoesNotContain(Scenes.Get("TouchHidden"), Engine.objects);
		Assert.Contains(Scenes.Get("TouchFire"), Engine.objects);
	}
}
