/// <summary>
/// Menu and race states; each scene's controller handles its own subset.
/// </summary>
public enum GameState {
    HomePage,
    CareerUI,
    QuickStart,
    SelectMoto,
    Play,
    Pause,
    Complete
}
