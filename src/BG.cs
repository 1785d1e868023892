/// <summary>
/// The background's state.
/// </summary>
public class BG {
	public static int episode = 0;
}
