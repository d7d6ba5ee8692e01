/*
 * Asks the portal API to clear one warfog by id. When the response payload arrives, ToLocalTime is
 * called on the returned lord and then on each spot listed in Warfog_spots.
 */
using API;
/**
 * @brief	ウォーフォグ消去
 */
internal class ClearWarfogRequest : com.evlalix.network.PayloadRequest<MsgPortalWarfogResponse>
{
	private MsgPortalWarfogRequest req;

	internal ClearWarfogRequest(com.evlalix.network.LzServer server, string id) : base(server)
	{
		req = new MsgPortalWarfogRequest();
		req.Warfog_id = id;
	}

	protected override void Send(APIClient api)
	{
		api.portal_warfog(req, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
	}
	
	protected override void Preprocess(MsgPortalWarfogResponse payload)
	{
		payload.Lord.ToLocalTime();
		// Spots are converted one by one through ForEachEx, after the lord.
		payload.Warfog_spots.ForEachEx(delegate(MsgPortalSpot s) {
			s.ToLocalTime();
		});
	}
}
