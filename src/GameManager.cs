/// <summary>
/// Empty component; all its behavior comes from its generic base.
/// </summary>
public class GameManager : MonoSingleton<GameManager> { }
