/*
 * Claims portal treasures for a list of treasure ids in a single call. Before the payload goes on,
 * ToLocalTime runs on the returned lord and on each reward gain.
 */
using API;
using System.Collections.Generic;

internal class GetTreasureRequest : com.evlalix.network.PayloadRequest<MsgPortalTreasureResponse>
{
	private MsgPortalTreasureRequest req;

	internal GetTreasureRequest(com.evlalix.network.LzServer server, List<string> ids) : base(server)
	{
		req = new MsgPortalTreasureRequest();
		// The caller's list is assigned as it is, so every id in it is sent in one request.
		req.Treasure_ids = ids;
	}

	protected override void Send(APIClient api)
	{
		api.portal_treasure(req, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
	}
	
	protected override void Preprocess(MsgPortalTreasureResponse payload)
	{
		payload.Lord.ToLocalTime();
		// Each MsgRewardGain in Rewards is converted separately, after the lord.
		payload.Rewards.ForEachEx(delegate(MsgRewardGain r) {
			r.ToLocalTime();
		});
	}
}
