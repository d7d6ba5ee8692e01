/*
 * Fetches negotiation info for one portal spot. The request carries only the spot id, and the
 * response payload is passed on unchanged because Preprocess does nothing.
 */
using API;

internal class GetNegoInfoRequest : com.evlalix.network.PayloadRequest<MsgPortalNegoinfoResponse>
{
	private MsgPortalNegoinfoRequest req;

	internal GetNegoInfoRequest(com.evlalix.network.LzServer server, string spotId) : base(server)
	{
		req = new MsgPortalNegoinfoRequest();
		// The spot id is the only field set on the outgoing message.
		req.Spot_id = spotId;
	}
	
	protected override void Send(APIClient api)
	{
		api.portal_negoinfo(req, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
	}
	
	/// <summary>
	/// Left empty, so the negotiation payload reaches callers exactly as the API client produced
	/// it.
	/// </summary>
	protected override void Preprocess (MsgPortalNegoinfoResponse payload)
	{
	}
}
