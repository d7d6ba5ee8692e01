/*
 * Planet picker on LoginListPopup: Items reads the planet list from the seed response, Pick stores
 * the chosen planet and saves it to GamePrefs, and GetPlanet returns it afterwards.
 */
using System;
using System.Collections.Generic;
using config.ex;

// the chosen planet is saved as SERVER_NAME and its one-based number as SERVER_NO
public class PlanetServerPopup : LoginListPopup {
	/// <summary>
	/// Static, so it governs every instance: while false, CloseButton does nothing.
	/// </summary>
	public static bool closable = true;
	private List<MsgPlanet> planets;
	private MsgPlanet planet;

	public static void Open(MsgAuthPlanetlistResponse res, Action<PlanetServerPopup> callback) {
		PopupManager.Open<PlanetServerPopup>(res, callback);
	}

	public MsgPlanet GetPlanet() {
		return planet;
	}

	public override void CloseButton() {
		if (closable) {
			base.CloseButton();
		}
	}

	protected override string Prefix() {
		return "planet";
	}

	protected override List<string> Items(object seed) {
		// Reset on each show, so GetPlanet stays null until a planet is picked.
		planet = null;
		planets = ((MsgAuthPlanetlistResponse)seed).Planet_list;
		return planets.ConvertAll(p => p.Name);
	}

	protected override void Pick(int index) {
		planet = planets[index];
		GamePrefs.SetString(PrefId.SERVER_NAME, planet.Name);
		GamePrefs.SetString(PrefId.SERVER_NO, (index + 1).ToString());
	}
}
