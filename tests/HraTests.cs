/*
 * Plays level 1 to a flag landing, then checks the win title, the score (a space and kvalita_flipu
 * × 40), the star string "111", _menu.levelka 2, 30 money and an empty Player.chyby.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Hra;

public class HraTests {

	[Fact]
	public void Flip_na_vlajku_ukaze_well_done_so_score_a_hviezdami() {
		Levelka(1);
		Flip_na_vlajku();
		Assert.Equal(6, Flip.poloha);
		Assert.Equal("awesome flip!!!", Text("Canvas/well_done/tit/napis_txt"));
		Assert.True(flip_controller_skript.kvalita_flipu >= 80);
		Assert.Equal(" " + (int)(flip_controller_skript.kvalita_flipu * 4 * 10), Text("Canvas/well_done/score_txt"));
		Assert.Equal("111", _menu.pole_hviezdy[0]);
		Assert.Equal(2, _menu.levelka);
		Assert.Equal(30, _menu.peniaze);
		Assert.Empty(Player.chyby);
	}
}
