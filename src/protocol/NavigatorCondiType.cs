// AP and MORALE are lord resources; any other type counts the items whose Type_effect has its name.
public enum NavigatorCondiType {
	AP,
	MORALE,
	TIME_REDUCE,
}
