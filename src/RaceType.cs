/// <summary>
/// Kind of race; GlobalData starts each run with Career.
/// </summary>
public enum RaceType {
    Career,
    Quick
}
