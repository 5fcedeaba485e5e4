public class BikerData {
    /// <summary>
    /// One per biker slot, six in all; slot 5 shows Spain.
    /// </summary>
    public static string[] countryFlagName = { "UAE", "Indonesia", "Germany", "Brazil", "Italy", "Spain" };
}
