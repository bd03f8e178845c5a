/*
 * Builds props, vehicles and ragdoll helpers from nothing with P scripts and checks each script's
 * effect on joints, rigidbodies, colliders, sounds and static counters. Zvuk adds a sound source
 * with a clip, so sound scripts have something to play, and Rb shortens rigidbody lookups. The
 * vehicle theory runs the same breakaway checks over four vehicle scripts, each with its own rider
 * and wheel limits.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Hra;

/// <summary>Level props, vehicles and the walking hero, built with the example's commands.</summary>
public class PrvkyTests {

	/// <summary>
	/// Script lines that create an AudioSource at the path and give it a new clip.
	/// </summary>
	static string Zvuk(string cesta) { return "new " + cesta + " AudioSource\nset " + cesta + " AudioSource.clip new"; }
	static Rigidbody Rb(string cesta) { return K<Rigidbody>(cesta); }

	[Fact]
	public void Piest_striedavo_nastavuje_ciel_klbu() {
		Nova();
		// The piston's target y alternates between 5 and -5. The one started in opposite phase
		// begins at 0, reaches -5 together with the other after 2 s, and the first is back at 5
		// one second later.
		P("new piest ConfigurableJoint piest_skript\nnew opacny ConfigurableJoint piest_skript\nset opacny piest_skript.opacna_faza_na_zaciatku true\nwait 0.1");
		Assert.Equal(5, K<ConfigurableJoint>("piest").targetPosition.y);
		Assert.Equal(0, K<ConfigurableJoint>("opacny").targetPosition.y);
		P("wait 2");
		Assert.Equal(-5, K<ConfigurableJoint>("piest").targetPosition.y);
		Assert.Equal(-5, K<ConfigurableJoint>("opacny").targetPosition.y);
		P("wait 1");
		Assert.Equal(5, K<ConfigurableJoint>("piest").targetPosition.y);
	}

	[Fact]
	public void Vytah_ide_podla_fazy_a_naraz_na_doraz_zvoni_raz_za_jazdu() {
		Nova();
		// In phase 2 the elevator targets -5 and rings elevator_stop on hitting the stopper.
		// Leaving and hitting it again after 1.1 s does not ring, but switching to phase 1 targets
		// 5 and rings again.
		P("new vytah ConfigurableJoint BoxCollider vytah_skript\nnew vytah/gramec PlaySound\n" + Zvuk("vytah/gramec/elevator_stop") + "\nnew zastavovac_vytahu BoxCollider\nset vytah vytah_skript.faza 2\nwait 0.1\ntouch vytah zastavovac_vytahu");
		Assert.Equal(-5, K<ConfigurableJoint>("vytah").targetPosition.y);
		Assert.True(K<AudioSource>("vytah/gramec/elevator_stop").isPlaying);
		P("wait 1.1\nleave vytah zastavovac_vytahu\ntouch vytah zastavovac_vytahu");
		Assert.False(K<AudioSource>("vytah/gramec/elevator_stop").isPlaying);
		P("set vytah vytah_skript.faza 1\nwait 0.1\ntouch vytah zastavovac_vytahu");
		Assert.Equal(5, K<ConfigurableJoint>("vytah").targetPosition.y);
		Assert.True(K<AudioSource>("vytah/gramec/elevator_stop").isPlaying);
	}

	[Fact]
	public void Vrhac_pusti_predmet_ked_pride_panko() {
		Nova();
		// The thrower at x 10 stays kinematic until the ragdoll comes to x 6. After its 0.5 s
		// pause it is released with y velocity 4 from the set 3,4.
		P("new ragdoll_panko\nnew vrhac Rigidbody vrhac_skript\nset vrhac position 10,0\nset vrhac vrhac_skript.vektor_rychlosti_vrhnutia 3,4\nset vrhac vrhac_skript.pauza 0.5\nwait 0.3");
		Assert.True(Rb("vrhac").isKinematic);
		P("set ragdoll_panko position 6,0\nwait 0.3");
		Assert.True(Rb("vrhac").isKinematic);
		P("wait 0.3");
		Assert.False(Rb("vrhac").isKinematic);
		Assert.Equal(4, Rb("vrhac").velocity.y, 3);
	}

	[Fact]
	public void Flusatko_pripravene_vystreli_sip_do_bordelu() {
		Nova();
		// The blowgun ignores a limb touch until set_ready_true. A fresh touch then spawns a copy
		// of sip01 under bordel at sip01's x of 2, plays the animation once and hides the
		// originals.
		P("new bordel\nnew hrac BoxCollider\nset hrac tag koncatina\nnew flusatko BoxCollider Animation flusatko_skript\nnew flusatko/sip01\nnew flusatko/sip_anim\nset flusatko BoxCollider.isTrigger true\nset flusatko flusatko_skript.pocet_vystrelov 1\nset flusatko/sip01 position 2,3\nwait 0.1\ntouch hrac flusatko");
		Assert.Null(GameObject.Find("bordel/sip01(Clone)"));
		P("send flusatko set_ready_true\nleave hrac flusatko\ntouch hrac flusatko");
		GameObject sip = GameObject.Find("bordel/sip01(Clone)");
		Assert.Equal(2, sip.transform.position.x);
		Assert.Equal(1, K<Animation>("flusatko").prehrane);
		Assert.False(G("flusatko/sip_anim").activeSelf);
		Assert.False(G("flusatko/sip01").activeSelf);
	}

	[Fact]
	public void Prenasledovac_sa_rozbehne_k_pankovi() {
		Nova();
		// The roller stays kinematic while the ragdoll is at 5. With the ragdoll at -1.5, and
		// after its 0.2 s delay, it becomes dynamic and spins with positive z.
		P("new panko/ragdoll_panko\nset panko/ragdoll_panko position 5,0\nnew valec Rigidbody prenasledovac_skript\nset valec Rigidbody.isKinematic true\nset valec prenasledovac_skript.oneskorenie 0.2\nwait 0.5");
		Assert.True(Rb("valec").isKinematic);
		P("set panko/ragdoll_panko position -1.5,0\nwait 0.5");
		Assert.False(Rb("valec").isKinematic);
		Assert.True(Rb("valec").angularVelocity.z > 0);
	}

	[Fact]
	public void Padacik_odhodi_panka_raz_a_znova_az_po_odchode() {
		Levelka(2);
		Vector3 start = G("panko/ragdoll_panko").transform.position;
		// The launcher makes its collider a trigger, gives the ragdoll a y velocity of 10 and the
		// torso a spin of 3, and leaves its y position and z rotation free.
		P("new padacik MeshCollider padacik_skript\nset padacik padacik_skript.sila_odhodenia 0,500\nset padacik padacik_skript.sila_rotacie 3\nwait 0.1\ntouch panko/ragdoll_panko/torso padacik");
		Assert.True(K<MeshCollider>("padacik").isTrigger);
		Assert.Equal(10, Rb("panko/ragdoll_panko").velocity.y, 3);
		Assert.Equal(3, Rb("panko/ragdoll_panko/torso").angularVelocity.z);
		Assert.Equal(RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY, Rb("panko/ragdoll_panko").constraints);
		P("wait 0.2");
		Assert.True(G("panko/ragdoll_panko").transform.position.y > start.y + 1);
		// Touching again without leaving keeps the velocity at 10; after leaving and 1.1 s, a new
		// touch gives 20.
		P("touch panko/ragdoll_panko/torso padacik");
		Assert.Equal(10, Rb("panko/ragdoll_panko").velocity.y, 3);
		P("leave panko/ragdoll_panko/torso padacik\nwait 1.1\ntouch panko/ragdoll_panko/torso padacik");
		Assert.Equal(20, Rb("panko/ragdoll_panko").velocity.y, 3);
	}

	[Fact]
	public void Valec_berie_silu_z_hodnoty_a_nula_ho_zastavi() {
		Nova();
		// The value 15 from the first zone becomes the torque on the ConstantForce and raises the
		// motor pitch to 1.25. The zone with 0 sets maxAngularVelocity to 0 and removes
		// kolizia_smrt.
		P("new valec Rigidbody BoxCollider ConstantForce valec_skript kolizia_smrt\nnew valec/gramec PlaySound\n" + Zvuk("valec/gramec/motor01")
			+ "\nnew rychlost_valec1 BoxCollider hodnota_skript\nset rychlost_valec1 BoxCollider.isTrigger true\nset rychlost_valec1 hodnota_skript.hodnoty 15\nnew rychlost_valec2 BoxCollider hodnota_skript\nset rychlost_valec2 BoxCollider.isTrigger true\nset rychlost_valec2 hodnota_skript.hodnoty 0"
			+ "\nset valec Rigidbody.velocity 5,0\nwait 0.1\ntouch valec rychlost_valec1\nwait 0.2");
		Assert.Equal(15, K<ConstantForce>("valec").torque.z);
		Assert.True(Rb("valec").angularVelocity.z > 0);
		Assert.Equal(1.25f, K<AudioSource>("valec/gramec/motor01").pitch, 3);
		P("touch valec rychlost_valec2\nwait 0.1");
		Assert.Equal(0, Rb("valec").maxAngularVelocity);
		Assert.Null(K<kolizia_smrt>("valec"));
	}

	[Fact]
	public void Voda_nadnasa_telo_a_koncatina_zapne_kolidery_panka() {
		Levelka(2);
		string h = "panko/ragdoll_panko";
		// The ragdoll's and its feet's colliders are disabled first, so the later check shows that
		// a limb entering water enables them again.
		P("set " + h + " BoxCollider.enabled false\nset " + h + "/back_foot_r BoxCollider.enabled false\nset " + h + "/front_foot_r BoxCollider.enabled false"
			+ "\nnew voda BoxCollider voda_skript\nset voda BoxCollider.isTrigger true\nnew krabica Rigidbody BoxCollider\nwait 0.1\ntouch voda krabica\nwait 0.5");
		Assert.NotNull(K<Buoyancy>("krabica"));
		Assert.True(Rb("krabica").velocity.y > 0);
		// A body in water gets Buoyancy, rises and has drag 5; after leaving, its drag is 0.05.
		Assert.Equal(5, Rb("krabica").drag);
		Assert.False(K<BoxCollider>(h + "/front_foot_r").enabled);
		// Limbs in water also get drag 5 and rise, dotyk stays false, and no errors are logged.
		P("leave voda krabica\ntouch " + h + "/front_hand voda\ntouch " + h + "/back_foot_r voda\nwait 0.1");
		Assert.Equal(0.05f, Rb("krabica").drag);
		Assert.True(K<BoxCollider>(h).enabled && K<BoxCollider>(h + "/back_foot_r").enabled && K<BoxCollider>(h + "/front_foot_r").enabled);
		Assert.Equal(5, Rb(h + "/front_hand").drag);
		Assert.Equal(5, Rb(h + "/back_foot_r").drag);
		Assert.True(Rb(h + "/front_hand").velocity.y > 0);
		Assert.False(K<dotyk_koncatina>(h + "/front_hand").dotyk);
		Assert.Empty(Player.chyby);
	}

	[Fact]
	public void Odrazko_otoci_stalu_silu_pri_kazdom_naraze() {
		Nova();
		// Each new hit flips the sign of the body's constant force, from 10 to -10 and back to 10.
		P("new odrazko BoxCollider odrazko_skript\nnew telo Rigidbody BoxCollider ConstantForce\nset telo ConstantForce.force 0,10\nwait 0.1\ntouch odrazko telo");
		Assert.Equal(-10, K<ConstantForce>("telo").force.y);
		P("leave odrazko telo\ntouch odrazko telo");
		Assert.Equal(10, K<ConstantForce>("telo").force.y);
	}

	[Fact]
	public void Platforma3D_prepusti_stupajuce_pogo() {
		Nova();
		// The platform is a trigger while the pogo wheel rises and solid once the wheel falls.
		P("new pogo01/koleso02 Rigidbody\nset pogo01/koleso02 Rigidbody.velocity 0,1\nnew plosina BoxCollider platforma3D\nwait 0.1");
		Assert.True(K<BoxCollider>("plosina").isTrigger);
		P("set pogo01/koleso02 Rigidbody.velocity 0,-1\nwait 0.1");
		Assert.False(K<BoxCollider>("plosina").isTrigger);
	}

	[Fact]
	public void Uvolnovac_pusti_telo_pri_skoku() {
		Levelka(2);
		// The box stays kinematic while the mouse is held and is freed on release.
		P("new krabica Rigidbody uvolnovac_skript\nset krabica Rigidbody.isKinematic true\nmouse 640 360\ndown\nwait 0.2");
		Assert.True(Rb("krabica").isKinematic);
		P("up\nwait 0.1");
		Assert.False(Rb("krabica").isKinematic);
	}

	[Fact]
	public void Nastav_rychlost_drzi_nenulove_osi() {
		Nova();
		// x is forced to the set 3, while y, whose set speed is 0, keeps the 2 it was given.
		P("new auto Rigidbody nastav_rychlost\nset auto nastav_rychlost.rychlost 3,0\nset auto Rigidbody.velocity 0,2\nwait 0.1");
		Assert.Equal(3, Rb("auto").velocity.x);
		Assert.Equal(2, Rb("auto").velocity.y);
	}

	[Fact]
	public void Nastav_position_kopiruje_zapnute_osi() {
		Nova();
		// With y switched off, tien takes vzor's x and z, 4 and 0, and keeps its own y of 1.
		P("new vzor\nset vzor position 4,7\nnew tien nastav_position\nset tien position 1,1,3\nset tien nastav_position.kopirovany_gameobject @vzor\nset tien nastav_position.y false\nwait 0.1");
		Assert.Equal(new Vector3(4, 1, 0), G("tien").transform.position);
	}

	[Fact]
	public void Nastav_parent_presunie_pod_bordel_alebo_deda() {
		Nova();
		// By default c moves under bordel and keeps its world x of 2; with an empty parent_string,
		// d moves to its grandparent a.
		P("new bordel\nnew a/b/c nastav_parent\nnew a/b/d nastav_parent\nset a/b/d nastav_parent.parent_string \nset a/b position 2,0\nwait 0.1");
		Assert.Equal("bordel", G("c").transform.parent.name);
		Assert.Equal(2, G("c").transform.position.x);
		Assert.Equal("a", G("d").transform.parent.name);
	}

	[Fact]
	public void Nastav_vypln_pri_nacitani_nastavi_vypln_a_kolider() {
		Nova();
		// On load the fill is moved to the block's centre and sized like its sprite, and the
		// collider gets the sprite's 4 by 3 with a depth of 2.
		P("new blok BoxCollider SpriteRenderer nastav_vypln\nnew blok/vypln SpriteRenderer\nset blok SpriteRenderer.size 4,3\nset blok/vypln position 5,5\nwait 0.02");
		Assert.Equal(Vector3.zero, G("blok/vypln").transform.localPosition);
		Assert.Equal(4, K<SpriteRenderer>("blok/vypln").size.x);
		Assert.Equal(new Vector3(4, 3, 2), K<BoxCollider>("blok").size);
	}

	[Fact]
	public void Non_convex_po_chvili_vrati_kinematiku_a_odovzda_mesh_otcovi() {
		Nova();
		// The child starts kinematic and after about 0.3 s turns dynamic, makes its collider a
		// convex trigger, hands its mesh to the parent and deactivates.
		P("new otec MeshCollider\nnew otec/syn Rigidbody MeshCollider non_convex_skript\nset otec/syn MeshCollider.sharedMesh new\nset otec/syn non_convex_skript.is_trigger true\nset otec/syn non_convex_skript.odovzdaj_mesh_otcovi true\nwait 0.1");
		Assert.True(Rb("otec/syn").isKinematic);
		P("wait 0.3");
		Assert.False(Rb("otec/syn").isKinematic);
		Assert.True(K<MeshCollider>("otec/syn").convex && K<MeshCollider>("otec/syn").isTrigger);
		Assert.Same(K<MeshCollider>("otec/syn").sharedMesh, K<MeshCollider>("otec").sharedMesh);
		Assert.False(G("otec/syn").activeSelf);
	}

	[Fact]
	public void Neignoruj_koliziu_necha_len_mena_zo_zoznamu() {
		Nova();
		// After 0.6 s only names starting with lopta still collide, so kamen registers no touch
		// and lopta1 does.
		P("new stena BoxCollider neignoruj_koliziu_podla_mena\nset stena neignoruj_koliziu_podla_mena.zaciatky_mien lopta\nnew lopta1 BoxCollider dotyk_koncatina\nnew kamen BoxCollider dotyk_koncatina\nwait 0.6\ntouch stena kamen\ntouch stena lopta1");
		Assert.False(K<dotyk_koncatina>("kamen").dotyk);
		Assert.True(K<dotyk_koncatina>("lopta1").dotyk);
	}

	[Fact]
	public void Prebehavac_pocita_prebehnutia_tam_a_spat() {
		Nova();
		// Entering from -1 and leaving at 1 is one way across, and re-entering and leaving on the
		// same side adds nothing. Crossing back to -1 completes the pass.
		P("new prechod BoxCollider prebehavac_skript\nset prechod BoxCollider.isTrigger true\nnew torso BoxCollider\nset torso position -1,0\nwait 0.1\ntouch torso prechod\nset torso position 1,0\nleave torso prechod\ntouch torso prechod\nleave torso prechod");
		Assert.False(prebehavac_skript.prebehnutie_vykonane);
		P("set torso position -1,0\ntouch torso prechod\nleave torso prechod");
		Assert.True(prebehavac_skript.prebehnutie_vykonane);
	}

	[Fact]
	public void Predmety_pocitaju_dotyk_a_ciel_len_na_svojej_podlevelke() {
		Nova();
		// On sub-level 2 iny is removed whole and iny2, with znic_ak_nepatri false, loses only its
		// script; no touch is counted yet.
		P("static vytvor_panka_skript.podlevelka 2\nnew ruka BoxCollider\nset ruka tag koncatina\nnew ciel BoxCollider ciel_skript\nnew jablko BoxCollider HingeJoint predmet_dotknuty_skript\nset jablko predmet_dotknuty_skript.plati_pre_podlevelku 12\nnew iny BoxCollider predmet_dotknuty_skript\nset iny predmet_dotknuty_skript.plati_pre_podlevelku 3\nnew iny2 BoxCollider predmet_dotknuty_skript2\nset iny2 predmet_dotknuty_skript2.plati_pre_podlevelku 4\nset iny2 predmet_dotknuty_skript2.znic_ak_nepatri false"
			+ "\nnew kos BoxCollider predmet_dotknuty_skript2\nset kos predmet_dotknuty_skript2.plati_pre_podlevelku 2\nset kos BoxCollider.isTrigger true\nnew plot BoxCollider predmet_dotknuty_skript3\nset plot predmet_dotknuty_skript3.plati_pre_podlevelku 2\nset plot BoxCollider.isTrigger true\nwait 0.1");
		Assert.Null(GameObject.Find("iny"));
		Assert.Null(K<predmet_dotknuty_skript2>("iny2"));
		Assert.Equal(0, predmet_dotknuty_skript.doslo_ku_dotyku);
		Assert.Equal(0, predmet_dotknuty_skript2.doslo_ku_dotyku);
		// A limb touching jablko counts one touch and removes its joint, and jablko reaching ciel
		// sets predmet_v_cieli. Kos counts for the second script, while plot's touch is not
		// counted by the third.
		P("touch ruka jablko\nset jablko BoxCollider.isTrigger true\ntouch ciel jablko\ntouch ruka kos\ntouch ruka plot\nwait 0.1");
		Assert.Equal(1, predmet_dotknuty_skript.doslo_ku_dotyku);
		Assert.Null(K<HingeJoint>("jablko"));
		Assert.True(predmet_dotknuty_skript.predmet_v_cieli);
		Assert.Equal(1, predmet_dotknuty_skript2.doslo_ku_dotyku);
		Assert.Equal(0, predmet_dotknuty_skript3.doslo_ku_dotyku);
	}

	[Fact]
	public void Predmet_podla_levelky_znici_objekt_alebo_kolider() {
		Nova();
		// On sub-level 5, a (56) is destroyed and c (1) survives. b (5) loses only its collider,
		// and only after a further 0.2 s.
		P("static vytvor_panka_skript.podlevelka 5\nnew a BoxCollider predmet_podla_levelky\nset a predmet_podla_levelky.znic_objekt true\nset a predmet_podla_levelky.plati_pre_podlevelku 56\nnew b BoxCollider predmet_podla_levelky\nset b predmet_podla_levelky.znic_collider true\nset b predmet_podla_levelky.plati_pre_podlevelku 5"
			+ "\nnew c BoxCollider predmet_podla_levelky\nset c predmet_podla_levelky.znic_objekt true\nset c predmet_podla_levelky.plati_pre_podlevelku 1\nwait 0.1");
		Assert.Null(GameObject.Find("a"));
		Assert.NotNull(GameObject.Find("c"));
		Assert.True(K<BoxCollider>("b").enabled);
		P("wait 0.2");
		Assert.False(K<BoxCollider>("b").enabled);
	}

	[Fact]
	public void Funny_tween_kazdy_typ_hybe_objektom() {
		Nova();
		// One tween of each type 1 to 6; after 2.3 s types 1 to 5 are scaled past 1.01 and type 6
		// sits 3 from the origin.
		for (int t = 1; t <= 6; t++) {
			P("new f" + t + " RectTransform funny_tween\nset f" + t + " funny_tween.typ_animacie " + t);
		}
		P("wait 2.3");
		for (int t = 1; t <= 5; t++) {
			Assert.True(G("f" + t).transform.localScale.x > 1.01f, "type " + t);
		}
		Assert.Equal(3, G("f6").transform.localPosition.magnitude, 3);
	}

	[Fact]
	public void Vypni_skript_skryje_mesh() {
		Nova();
		// The script disables the mesh renderer but leaves the object active.
		P("new tvar MeshRenderer BoxCollider vypni_skript\nwait 0.1");
		Assert.False(K<MeshRenderer>("tvar").enabled);
		Assert.True(G("tvar").activeSelf);
	}

	[Theory]
	[InlineData("bike", 7000, 1200)]
	[InlineData("cart", 10000, 1600)]
	[InlineData("pogo", 3000, 1200)]
	[InlineData("segway", 5000, 1200)]
	public void Vozidla_zhodia_jazdca_a_stratia_koleso_za_limitom(string v, int limit_jazdca, int limit_kolesa) {
		Levelka(1);
		// r is the front hand's start, and the handle is first placed 1 to its right.
		Vector3 r = G("panko/ragdoll_panko/front_hand").transform.position;
		string drzadlo = "\nset vozidlo/sedlo/drzadlo position ";
		P("new vozidlo Rigidbody " + v + "_skript\nset vozidlo Rigidbody.isKinematic true\nnew vozidlo/sedlo\nnew vozidlo/sedlo/drzadlo Rigidbody HingeJoint napatie_" + v
			+ "\nset vozidlo/sedlo/drzadlo Rigidbody.isKinematic true" + drzadlo + (r.x + 1) + "," + r.y + "\nset vozidlo/sedlo/drzadlo HingeJoint.connectedBody @panko/ragdoll_panko/front_hand"
			+ "\nnew vozidlo/koleso01 Rigidbody HingeJoint napatie_" + v + "\nset vozidlo/koleso01 Rigidbody.isKinematic true\nset vozidlo/koleso01 position 1,0\nset vozidlo/koleso01 HingeJoint.connectedBody @vozidlo"
			+ "\nnew vozidlo/koleso02 Rigidbody HingeJoint napatie_" + v + "\nset vozidlo/koleso02 Rigidbody.isKinematic true\nset vozidlo/koleso02 position 1,0\nset vozidlo/koleso02 HingeJoint.connectedBody @vozidlo\nwait 1.5");
		// Every vehicle script is read as bike_skript, so the cart, pogo and segway scripts must
		// derive from it for the casts below.
		bike_skript bs = K<bike_skript>("vozidlo");
		// Limits are in thousandths, so for bike's 7000 the handle is placed 6.95 and then 7.05
		// from the hand.
		P(drzadlo + (r.x + limit_jazdca / 1000f - 0.05f) + "," + r.y + "\nwait 0.1");
		Assert.True(bs.obsadeny);
		P(drzadlo + (r.x + limit_jazdca / 1000f + 0.05f) + "," + r.y + "\nwait 0.1");
		// Past the limit the rider falls off: the handle joint goes, odpadni and odpadnuty are set
		// and a failure is raised.
		Assert.False(bs.obsadeny);
		Assert.True(K<move_controller_script>("panko/ragdoll_panko").odpadni);
		Assert.Null(K<HingeJoint>("vozidlo/sedlo/drzadlo"));
		Assert.True(flip_controller_skript.odpadnuty);
		Assert.True(_game.failed_vybehlo);
		// For bike's 1200 the wheel holds at 1.19 and loses its joint at 1.21; cart, pogo and
		// segway then report bike_rozbity.
		P("set vozidlo/koleso01 position " + (limit_kolesa / 1000f - 0.01f) + ",0\nwait 0.1");
		Assert.NotNull(K<HingeJoint>("vozidlo/koleso01"));
		P("set vozidlo/koleso01 position " + (limit_kolesa / 1000f + 0.01f) + ",0\nwait 0.1");
		Assert.Null(K<HingeJoint>("vozidlo/koleso01"));
		if (bs is cart_skript) { Assert.True(((cart_skript)bs).bike_rozbity); }
		if (bs is pogo_skript) { Assert.True(((pogo_skript)bs).bike_rozbity); }
		if (bs is segway_skript) { Assert.True(((segway_skript)bs).bike_rozbity); }
		// a dead rider's wheels tear at 0.85 of the limit
		P("set vozidlo/koleso02 position " + (limit_kolesa * 0.85f / 1000f + 0.01f) + ",0\nwait 0.1");
		Assert.NotNull(K<HingeJoint>("vozidlo/koleso02"));
		P("new smrt BoxCollider kolizia_smrt\ntouch panko/ragdoll_panko/back_arm_lower smrt\nwait 0.1");
		Assert.True(K<move_controller_script>("panko/ragdoll_panko").mrtvy);
		Assert.Null(K<HingeJoint>("vozidlo/koleso02"));
		Assert.Empty(Player.chyby);
	}

	[Fact]
	public void Animacne_udalosti_chyt_sa_a_krok() {
		Levelka(1);
		// chyt_sa sets chytenie_sa, and zahraj_zvuk_kroku plays the ragdoll's krok01 sound, which
		// has stopped 1.1 s later and plays again on the next call.
		P("new animacia pankoControllerScript\nwait 0.1\nsend animacia chyt_sa\nsend animacia zahraj_zvuk_kroku");
		Assert.True(K<pankoControllerScript>("animacia").chytenie_sa);
		AudioSource krok = K<AudioSource>("panko/ragdoll_panko/head/gramec/krok01");
		Assert.True(krok.isPlaying);
		P("wait 1.1");
		Assert.False(krok.isPlaying);
		P("send animacia zahraj_zvuk_kroku");
		Assert.True(krok.isPlaying);
		Assert.Empty(Player.chyby);
	}
}
