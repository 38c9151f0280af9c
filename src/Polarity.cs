/// <summary>
/// Favor axes; Length, the last member, equals the number of axes before it.
/// </summary>
public enum Polarity {
   Sex, Greed, Tech, Length
}
