/// <summary>
/// Axis a WingRotate turns about; the race scene uses y.
/// </summary>
public enum RotateAxis {
    x,
    y,
    z
}
