/// <summary>
/// The player that Heli makes on Start; it holds nothing yet.
/// </summary>
public class Player {
}
