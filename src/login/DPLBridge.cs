/// <summary>
/// Supplies the platform bridge with the server and CDN addresses held by DPL.Core.
/// </summary>
public class DPLBridge : mulova.platform.IPlatformBridge {
	public string GetServerAddress() {
		return DPL.Core.ServerAddress;
	}

	public string GetCdnAddress() {
		return DPL.Core.CdnAddress;
	}
}
