/// <summary>
/// Lists the track kinds: none, bone or target.
/// </summary>
public enum TrackType
{
	None,
	Bone,
	Target
}
