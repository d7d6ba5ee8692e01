/*
 * Sends a prepared portal attack message. The response report goes through ReplaceMissing, then
 * each hero, the lord summary, the report and the spot get ToLocalTime.
 */
using API;
using UnityEngine;

namespace com.evlalix.network 
{
	/**
	 * @brief	PORTAL内砦、城壁への侵攻(砦内に攻撃対象を撃破したらOK)
	 */
	internal class PortalAttackRequest : PayloadRequest<MsgPortalAttackResponse>
	{
		private MsgPortalAttackRequest req;

		internal PortalAttackRequest(LzServer server, MsgPortalAttackRequest req) : base(server)
		{
			// The caller builds the attack message. This class only forwards it.
			this.req = req;
		}

		protected override void Send(APIClient api)
		{
			api.portal_attack(req, new SuccessCallback(ApiCallback), new FailCallback(ErrorCallback));
		}
		
		protected override void Preprocess(MsgPortalAttackResponse payload)
		{
			// ReplaceMissing runs on the report before ToLocalTime is called on it further down.
			payload.Report.ReplaceMissing();
			// hero
			payload.Heroes.ForEachEx(delegate(MsgHero h) {
				h.ToLocalTime();
			});
			payload.Lord_simple.ToLocalTime();
			payload.Report.ToLocalTime();
			payload.Spot.ToLocalTime();
		}
	}

}
