/// <summary>
/// A single shared kill count, printed as kills on every frame line.
/// </summary>
public static class GameManager {
    public static int zombiesKilled;
}
