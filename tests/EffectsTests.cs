/*
 * Scene tests for the small effect scripts: shadow markers on the side planes, spotlights, lamps
 * switched by covers, a laser line, a mover, a collision log, a prefab creator, a clip player,
 * smoke and a frame counter. Each test places named objects with Thing, adds the script under
 * test, runs a few Frames and then reads back positions, light settings, logs or drawn text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests : SceneTest
{
	static GameObject Thing(string name, Vector3 position)
	{
		GameObject thing = new GameObject(name);
		thing.transform.position = position;
		return thing;
	}

	[Fact]
	public void ShadowMarkersStayLevelWithTheirObjectOnTheSidePlanes()
	{
		Thing("side1", Cell(-2, 0, 0));
		Thing("side2", Cell(0, 0, 12));
		string[] markers = { "cubelast", "cubelast1", "cubelast2" };
		GameObject[] shapes = { Thing("Shape", Cell(3, 4, 5)), Thing("Shape1", Cell(1, 2, 3)), Thing("Shape2", Cell(6, 7, 8)) };
		shapes[0].AddComponent<poscontrol>();
		shapes[1].AddComponent<poscontrol1>();
		shapes[2].AddComponent<poscontrol2>();
		// Each shape has its own script and its own marker names, so all three pairs are checked
		// in one run.
		for (int i = 0; i < 3; i++)
		{
			Program.Child(shapes[i].transform, markers[i] + "_side1");
			Program.Child(shapes[i].transform, markers[i] + "_side2");
		}
		Frames(1);
		for (int i = 0; i < 3; i++)
		{
			Vector3 at = shapes[i].transform.position;
			// The side1 marker keeps its shape's y and z and takes side1's x; the side2 marker
			// keeps x and y and takes side2's z.
			Near(Cell(-2, at.y, at.z), At(shapes[i].name + "/" + markers[i] + "_side1"));
			Near(Cell(at.x, at.y, 12), At(shapes[i].name + "/" + markers[i] + "_side2"));
		}
	}

	[Fact]
	public void LightsAimedAtTheSidesTakeAngleAndRangeFromTheirDistance()
	{
		Thing("side1", Cell(3, 0, 0));
		Thing("side2", Cell(0, 0, 6));
		Light first = Thing("Light1", Cell(5, 3, 0)).AddComponent<Light>();
		first.gameObject.AddComponent<light1>();
		Light second = Thing("Light2", Cell(0, 3, 4)).AddComponent<Light>();
		second.gameObject.AddComponent<light2>();
		Frames(1);
		foreach (Light light in new[] { first, second })
		{
			// Both lights stand two apart from their side (x 5 against 3, z 4 against 6), so both
			// expect the same angle, 44.04, and the same range, 30*2/11.01, about 5.45.
			Assert.Equal(44.04f, light.spotAngle, 3);
			Assert.Equal(30 * 2 / 11.01f, light.range, 3);
		}
	}

	[Fact]
	public void OnlyCoversSwitchTheLightOff()
	{
		GameObject[] lamps = { Thing("Lamp", Cell(0, 0, 0)), Thing("Lamp1", Cell(5, 0, 0)) };
		lamps[0].AddComponent<lightcontrol>();
		lamps[1].AddComponent<lightcontrol1>();
		foreach (GameObject lamp in lamps)
		{
			// Each lamp is a trigger with a Bulb light, and it has a plain Box just above it; a
			// Box alone is expected to leave the bulb on.
			lamp.AddComponent<Collider>().isTrigger = true;
			Program.Child(lamp.transform, "Bulb").gameObject.AddComponent<Light>();
			Thing("Box", lamp.transform.position + Cell(0, 0.5f, 0)).AddComponent<Collider>();
		}
		Frames(1);
		Assert.All(lamps, lamp => Assert.True(lamp.transform.FindChild("Bulb").gameObject.active));
		foreach (GameObject lamp in lamps)
		{
			// An object named Cover3 just below each lamp is what turns the bulbs off.
			Thing("Cover3", lamp.transform.position + Cell(0, -0.5f, 0)).AddComponent<Collider>();
		}
		Frames(1);
		Assert.All(lamps, lamp => Assert.False(lamp.transform.FindChild("Bulb").gameObject.active));
	}

	[Fact]
	public void LaserEndsAtTheFirstColliderAheadElseFarAway()
	{
		GameObject beam = Thing("Laser", Cell(0, 0, 0));
		LineRenderer line = beam.AddComponent<LineRenderer>();
		beam.AddComponent<laser>();
		Thing("Behind", Cell(0, 0, -4)).AddComponent<Collider>();
		Frames(1);
		// With only a collider behind it, the line's far end is set to z 5000.
		Near(Cell(0, 0, 5000), line.positions[1]);
		// Target and Further both lie ahead, and the end stops at z 7, short of Target at 7.5, so
		// it is the nearer collider that cuts the beam.
		Thing("Target", Cell(0, 0, 7.5f)).AddComponent<Collider>();
		Thing("Further", Cell(0, 0, 9.5f)).AddComponent<Collider>();
		Frames(1);
		Assert.False(line.useWorldSpace);
		Near(Cell(0, 0, 7), line.positions[1]);
	}

	[Fact]
	public void MoverGoesFiveUnitsASecondAlongItsOwnX()
	{
		GameObject moving = Thing("Mover", Cell(1, 0, 0));
		// Turned 90 degrees about up, the object's own x axis points along world -z, so fifty
		// frames are expected to carry it from z 0 to -5 with x unchanged.
		moving.transform.rotation = Quaternion.AngleAxis(90, Vector3.up);
		moving.AddComponent<mover>();
		Frames(50);
		Near(Cell(1, 0, -5), moving.transform.position);
	}

	[Fact]
	public void BoxLogsWhenItStartsToTouchTheWallOnly()
	{
		// Only the frame in which the Wall first touches may log; the frame before, with only the
		// Floor touching, and the frame after both stay silent.
		Thing("Box", Cell(0, 0, 0)).AddComponent<Collider>().gameObject.AddComponent<boxdrop>();
		Thing("Floor", Cell(0, -0.5f, 0)).AddComponent<Collider>();
		Assert.DoesNotContain("I hit the wall", Logged(() => Frames(1)));
		Thing("Wall", Cell(0.5f, 0, 0)).AddComponent<Collider>();
		Assert.Contains("I hit the wall", Logged(() => Frames(1)));
		Assert.DoesNotContain("I hit the wall", Logged(() => Frames(1)));
	}

	[Fact]
	public void CreatorMakesOneCopyOfThePrefabAtItsPlace()
	{
		GameObject prefab = Thing("Ball", Cell(0, 0, 0));
		prefab.AddComponent<mover>().speed = 7;
		Program.Child(prefab.transform, "Part");
		// The copy appears at the creator's place and carries the prefab's child Part and its
		// mover speed of 7.
		Thing("Creator", Cell(1, 2, 3)).AddComponent<creator>().thePrefab = prefab;
		Frames(1);
		Near(Cell(1, 2, 3), At("Ball(Clone)"));
		Assert.NotNull(GameObject.Find("Ball(Clone)/Part"));
		Assert.Equal(7, GameObject.Find("Ball(Clone)").GetComponent<mover>().speed);
		// Two more frames must not produce a copy of the copy.
		Frames(2);
		Assert.Null(GameObject.Find("Ball(Clone)(Clone)"));
	}

	[Fact]
	public void ClipPlaysOnceAtStart()
	{
		// clip is static, so it is set on the class before the script is added.
		playclip.clip = new AudioClip { name = "ding" };
		AudioSource source = Thing("Player", Cell(0, 0, 0)).AddComponent<AudioSource>();
		source.gameObject.AddComponent<playclip>();
		Frames(3);
		Assert.Equal(new[] { "ding" }, source.played.Select(clip => clip.name).ToArray());
	}

	[Fact]
	public void SmokeIsStoppedWithItsChildrenAtStart()
	{
		ParticleSystem smoke = Thing("Smoke", Cell(0, 0, 0)).AddComponent<ParticleSystem>();
		ParticleSystem puff = Program.Child(smoke.transform, "Puff").gameObject.AddComponent<ParticleSystem>();
		smoke.gameObject.AddComponent<smokecontrol>();
		// The smoke and its child are started before the first frame, so both are running when
		// smokecontrol starts and must be stopped by it.
		smoke.Play(true);
		Frames(1);
		Assert.False(smoke.isPlaying);
		Assert.False(puff.isPlaying);
	}

	[Fact]
	public void CounterTextCountsFrames()
	{
		GUIText text = Thing("Text", Cell(0, 0, 0)).AddComponent<GUIText>();
		text.gameObject.AddComponent<guitextexample>();
		Frames(3);
		// Three frames give Counter:3, one count per frame.
		Assert.Equal("Hello whats up? Counter:3", text.text);
	}
}
