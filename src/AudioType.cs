/// <summary>
/// Passed to AudioController.play; every home-page click plays Button_Press.
/// </summary>
public enum AudioType {
    Button_Press,
    Menu,
    BackGroundMusicInPlay
}
