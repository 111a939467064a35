/// <summary>
/// Holds one static flag, p, which the tests reset to false before each test.
/// </summary>
public class Pause
{
	public static bool p;
}
