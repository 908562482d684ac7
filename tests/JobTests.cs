/*
 * xUnit tests that drive the scene builders from Program and check what each job leaves behind.
 * They cover the HUD sprites shown, the rows built from placeholders, shaders, rotation, the
 * ball's physics, its tween and its destruction, and the menu screens. Each test builds its own
 * objects and calls Start, Update and the event methods by hand. It then reads the results back by
 * name from the static scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Program;

// One class, so the tests run one at a time on the stand-in's static scene, each left empty.
public class JobTests : IDisposable {
	public void Dispose() {
		GameObject.scene.Clear();
		// Time restarts as well, because the clock offset and the tweens read Time.time.
		Time.time = 0;
	}

	static readonly string[] Lives = { "vides1", "vides2", "vides3" };

	[Fact]
	public void Job1_HudLivesShowsOneGlovePerLife() {
		PointsControl points = Hud();
		// With two lives, the first two gloves are on and the third is off.
		points.gestioVides(2);
		Assert.Equal("guante_con guante_con guante_sin", Shown(Lives));
	}

	[Fact]
	public void HudLivesCoversZeroToThreeAndIgnoresOtherCounts() {
		PointsControl points = Hud();
		points.gestioVides(0);
		Assert.Equal("guante_sin guante_sin guante_sin", Shown(Lives));
		points.gestioVides(1);
		Assert.Equal("guante_con guante_sin guante_sin", Shown(Lives));
		// Counts outside 0 to 3 are expected to change nothing: after 3, both 4 and -1 leave three
		// gloves on.
		points.gestioVides(3);
		points.gestioVides(4);
		points.gestioVides(-1);
		Assert.Equal("guante_con guante_con guante_con", Shown(Lives));
	}

	static readonly string[] Clock = { "minDecTemps", "minUniTemps", "secDecTemps", "secUniTemps" };

	[Fact]
	public void Job2_HudTimeShowsMinutesAndSecondsSinceTheOffset() {
		PointsControl points = Hud();
		Time.time = 100;
		// The offset is taken at 100 s and read at 854 s. 754 s is 12 min 34 s, giving digits 1 2
		// 3 4, and getTemps gives the 754 seconds since the offset.
		points.setDecalatge();
		Time.time = 854;
		points.gestioTemps();
		Assert.Equal("1 2 3 4", Shown(Clock));
		Assert.Equal(754, points.getTemps());
		// 99 min 5 s after the offset, the two minute digits are at their largest: 9 9 0 5.
		Time.time = 100 + 99 * 60 + 5;
		points.gestioTemps();
		Assert.Equal("9 9 0 5", Shown(Clock));
	}

	[Fact]
	public void HudTimeUnderTenSecondsOrMinutesAndReset() {
		PointsControl points = Hud();
		points.setDecalatge();
		// 65.7 s is 1 min 5 s, so the fraction is dropped, not rounded.
		Time.time = 65.7f;
		points.gestioTemps();
		Assert.Equal("0 1 0 5", Shown(Clock));
		Time.time = 7;
		points.gestioTemps();
		Assert.Equal("0 0 0 7", Shown(Clock));
		// resetTime is expected to zero all four digits.
		points.resetTime();
		Assert.Equal("0 0 0 0", Shown(Clock));
	}

	static readonly string[] Score = { "centPunts", "decPunts", "uniPunts" };

	[Fact]
	public void Job3_HudPointsShowsTheDigitsInRed() {
		PointsControl points = Hud();
		// 457 splits into hundreds 4, tens 5 and units 7, each shown as its red sprite.
		points.gestioPunts(457);
		Assert.Equal("4_R 5_R 7_R", Shown(Score));
	}

	[Fact]
	public void HudPointsUnderTenUnderHundredZeroAndThousand() {
		PointsControl points = Hud();
		points.gestioPunts(8);
		Assert.Equal("0_R 0_R 8_R", Shown(Score));
		points.gestioPunts(45);
		Assert.Equal("0_R 4_R 5_R", Shown(Score));
		// Leading places fill with zeros. 1000 does not fit three digits and is expected to leave
		// the previous 045 shown.
		points.gestioPunts(1000);
		Assert.Equal("0_R 4_R 5_R", Shown(Score));
		points.gestioPunts(0);
		Assert.Equal("0_R 0_R 0_R", Shown(Score));
	}

	[Fact]
	public void Job4_LightRowReplacesThePlaceholder() {
		Lights(Obj("contenidor"));
		List<Transform> row = Children(GameObject.Find("filaLlums").transform);
		// Spacing is 3: the centre at 0, then 3 and 6, then -3 and -6, in parenting order. The row
		// also takes over the placeholder's position and parent.
		Assert.Equal(new float[] { 0, 3, 6, -3, -6 }, row.ConvertAll(t => t.position.x));
		Assert.All(row, t => Assert.Equal("llum(Clone)", t.name));
		Assert.Equal(new Vector3(10, 5, 0), GameObject.Find("filaLlums").transform.position);
		Assert.Equal("contenidor", GameObject.Find("filaLlums").transform.parent.name);
		Assert.Null(GameObject.Find("llumsPlaceholder"));
	}

	[Fact]
	public void Job5_SignRowOfEitherPrefabThirteenBelow() {
		Signs(Obj("contenidor"));
		List<Transform> row = Children(GameObject.Find("filaCartells").transform);
		// Each sign is a copy of either prefab, and the row sits at y 7, which is 13 below the
		// placeholder's 20.
		Assert.Equal(new float[] { 0, 2, 4, -2, -4 }, row.ConvertAll(t => t.position.x));
		Assert.All(row, t => Assert.Contains(t.name, new[] { "cartellA(Clone)", "cartellB(Clone)" }));
		Assert.Equal(new Vector3(0, 7, 1), GameObject.Find("filaCartells").transform.position);
		Assert.Equal("contenidor", GameObject.Find("filaCartells").transform.parent.name);
		Assert.Null(GameObject.Find("cartellsPlaceholder"));
	}

	[Fact]
	public void Job6_DummiesBuildAWallStackOrOneTurnedDummy() {
		GameObject contenidor = Obj("contenidor"), dummy1 = Obj("dummy"), paret = Obj("paret");
		bool stack = false, dummy = false;
		// The build is random, so placeholders are built up to 200 times until both outcomes have
		// appeared. Each build is checked as it comes.
		for (int i = 0; i < 200 && !(stack && dummy); i++) {
			posaDummies dummies = Obj("placeholder", contenidor).AddComponent<posaDummies>();
			dummies.prefab1 = dummy1;
			dummies.prefab3 = paret;
			dummies.Start();
			// Each placeholder must end with exactly one child, contenidorPiles, which holds what
			// was built.
			Transform piles = Assert.Single(Children(dummies.transform));
			Assert.Equal("contenidorPiles", piles.name);
			List<Transform> built = Children(piles);
			// Seven children mean the wall stack: pilaParets at x 0, 2.5, 5, 7.5, -2.5, -5 and
			// -7.5, each scaled 4 in x. Any other result must be a single dummy copy turned 90
			// degrees on x.
			if (built.Count == 7) {
				stack = true;
				Assert.Equal(new float[] { 0, 2.5f, 5, 7.5f, -2.5f, -5, -7.5f }, built.ConvertAll(t => t.position.x));
				Assert.All(built, t => Assert.Equal(("pilaParets", 4f), (t.name, t.localScale.x)));
			} else {
				dummy = true;
				Assert.Equal("dummy(Clone)", Assert.Single(built).name);
				Assert.Equal(new Vector3(90, 0, 0), built[0].eulerAngles);
			}
		}
		// Fails if 200 builds never showed one of the two outcomes.
		Assert.True(stack && dummy);
	}

	[Fact]
	public void Job7_NightLitDayUnlitNoMaterialNothing() {
		gameControl control = Obj("GameManager").AddComponent<gameControl>();
		posaTextures textures = Obj("textures").AddComponent<posaTextures>();
		textures.text1 = new Material();
		// The shader follows isNight each time Start runs. With text1 null, Start only has to not
		// throw.
		control.isNight = true;
		textures.Start();
		Assert.Equal("Diffuse", textures.text1.shader.name);
		control.isNight = false;
		textures.Start();
		Assert.Equal("Unlit/Texture", textures.text1.shader.name);
		textures.text1 = null;
		textures.Start();
	}

	[Fact]
	public void Job8_RotatingObjectTurnsEachFrame() {
		rotateObj rotate = Obj("rotador").AddComponent<rotateObj>();
		rotate.Xvel = 1;
		rotate.Yvel = 2;
		rotate.Zvel = 5;
		rotate.Start();
		rotate.Update();
		rotate.Update();
		// Each Update adds the three speeds to the angles once, so two frames give (2, 4, 10).
		Assert.Equal(new Vector3(2, 4, 10), rotate.transform.eulerAngles);
	}

	[Fact]
	public void Job9_BallDropsDownALadderUntilItLeavesAPlatform() {
		controlladorsBoles bola = Ball();
		Collider hole = Obj("foratEscala").AddComponent<Collider>();
		for (int i = 0; i < 200 && !bola.gameObject.collider.isTrigger; i++) {
			// Until the ball drops, every hole hit keeps the velocity at (4, -1, 0).
			Assert.Equal(new Vector3(4, -1, 0), bola.gameObject.rigidbody.velocity);
			bola.OnTriggerEnter(hole);
		}
		Assert.True(bola.gameObject.collider.isTrigger);
		Assert.Equal(new Vector3(0, -1, 0), bola.gameObject.rigidbody.velocity);
		GameObject other = Obj("paret");
		// Leaving an untagged object keeps the trigger on, and leaving a plataformes one turns it
		// off.
		bola.OnTriggerExit(other.AddComponent<Collider>());
		Assert.True(bola.gameObject.collider.isTrigger);
		other.tag = "plataformes";
		bola.OnTriggerExit(other.GetComponent<Collider>());
		Assert.False(bola.gameObject.collider.isTrigger);
	}

	[Fact]
	public void Job10_BallMovesToTheDestroyerAndStopsWhenAsked() {
		controlladorsBoles bola = Ball();
		Obj("controlladorDestroy").transform.position = new Vector3(-20, -10, 0);
		// The ball starts at the origin, so the tween is halfway at t = 1 and arrives at t = 2.
		Collision landing = new Collision { transform = Obj("plataforma_00").transform };
		bola.OnCollisionEnter(landing);
		Time.time = 1;
		bola.GetComponent<iTween>().Update();
		Assert.Equal(new Vector3(-10, -5, 0), bola.transform.position);
		Time.time = 2;
		bola.GetComponent<iTween>().Update();
		Assert.Equal(new Vector3(-20, -10, 0), bola.transform.position);
		bola.transform.position = new Vector3();
		// The second tween starts at t = 2, so the frame at t = 3 leaves it halfway. pararBola
		// must then remove the tween and leave the ball there.
		bola.OnCollisionEnter(landing);
		Time.time = 3;
		bola.GetComponent<iTween>().Update();
		bola.pararBola();
		Assert.Null(bola.GetComponent<iTween>());
		Assert.Equal(new Vector3(-10, -5, 0), bola.transform.position);
	}

	[Fact]
	public void Job11_BallLeavesTheSceneAtTheDestroyer() {
		controlladorsBoles bola = Ball();
		bola.OnTriggerEnter(Obj("controlladorDestroy").AddComponent<Collider>());
		// Entering the destroyer's collider must remove the ball from the scene.
		Assert.Null(GameObject.Find("pilota"));
	}

	[Fact]
	public void Job12_CharacterPickAndMenuScreens() {
		MenuController menu = Menu();
		GameObject.Find("perso3").GetComponent<ClickSimplePersos>().OnMouseDown();
		// Scales are read in parenting order, perso1 to perso4, so only perso3 is enlarged.
		Assert.Equal(new float[] { 1, 1, 1.25f, 1 }, Children(GameObject.Find("PivotSelected").transform).ConvertAll(t => t.localScale.x));
		GameObject.Find("continuar_pantalla").GetComponent<ClickSimplePersos>().OnMouseDown();
		// After continuar, screen 2 is the only active one and pick 2 is stored. After atras,
		// screen 1 is active again.
		Assert.Equal(new[] { false, false, true }, Array.ConvertAll(menu.pantalles, p => p.activeSelf));
		Assert.Equal(2, menu.numPersoEscollit);
		GameObject.Find("atras_pantalla").GetComponent<ClickSimplePersos>().OnMouseDown();
		Assert.Equal(new[] { false, true, false }, Array.ConvertAll(menu.pantalles, p => p.activeSelf));
	}
}
