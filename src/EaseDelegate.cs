/// <summary>
/// Signature for an easing function that maps four double inputs to one double.
/// </summary>
public delegate double EaseDelegate(double t, double b, double c, double d);
