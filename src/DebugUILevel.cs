/// <summary>
/// A Scaleform level as the world map uses it.
/// </summary>
public class DebugUILevel : ScaleformLevel
{
}
