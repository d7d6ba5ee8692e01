/*
 * Sends a negotiation choice for a portal spot. The request can be built from a spot id and an
 * option id, or passed in ready-made. ToLocalTime runs on the returned lord and spot.
 */
using API;

/**
 *	交渉
 */
internal class NegotiateSpotRequest : com.evlalix.network.PayloadRequest<MsgPortalNegotiateResponse>
{
	private MsgPortalNegotiateRequest req;

	internal NegotiateSpotRequest(com.evlalix.network.LzServer server, string spotId, string optionId) : base(server)
	{
		req = new MsgPortalNegotiateRequest();
		req.Spot_id = spotId;
		req.Option_id = optionId;
	}

	/// <summary>
	/// Uses the caller's message as it is. Whatever fields the caller set are what gets sent.
	/// </summary>
	internal NegotiateSpotRequest(com.evlalix.network.LzServer server, MsgPortalNegotiateRequest req) : base(server)
	{
		this.req = req;
	}
	
	protected override void Send(APIClient api)
	{
		api.portal_negotiate(req, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
	}
	
	protected override void Preprocess(MsgPortalNegotiateResponse payload)
	{
		// Only the lord and spot are converted. Other parts of the response are left as they are.
		payload.Lord.ToLocalTime();
		payload.Spot.ToLocalTime();
		
	}
}
