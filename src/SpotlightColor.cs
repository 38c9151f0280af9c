/// <summary>
/// Spotlight colors, with None for no color; Length equals the count of members before it.
/// </summary>
public enum SpotlightColor {
   None,
   Red,
   Green,
   Blue,
   Length
}
