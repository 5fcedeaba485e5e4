// Cast from a level's raceType 1..3, in the order of UICareerMode's raceIconName.
public enum PlayMethod {
    Normal = 1,
    KnockOut,
    TimeLimit
}
