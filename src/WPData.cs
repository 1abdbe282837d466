/// <summary>
/// A waypoint target: the kind of waypoint and its floor.
/// </summary>
public class WPData
{
	public WaypointType waypointType;
	public FloorType floorType;

	public WPData(WaypointType _waypointType, FloorType _floorType)
	{
		waypointType = _waypointType;
		floorType = _floorType;
	}
}
