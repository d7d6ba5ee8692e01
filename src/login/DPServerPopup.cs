/*
 * Server picker built on LoginListPopup: Items fetches the DP address list and shows each entry as
 * name plus address, keeping the list so Pick can map the tapped index back to its address.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;

// the picked DEV address becomes the game server address
public class DPServerPopup : LoginListPopup {
	private List<DPAddress> addresses;

	public static void Open(Action<DPServerPopup> callback) {
		PopupManager.Open<DPServerPopup>(null, callback);
	}

	protected override string Prefix() {
		return "server";
	}

	protected override List<string> Items(object seed) {
		addresses = LoginServerProcess.GetDPAddressList().address_infos;
		return addresses.ConvertAll(a => a.name + " " + a.address_str);
	}

	protected override void Pick(int index) {
		Net.Instance.SetAddress(addresses[index].address_str);
	}
}
