/// <summary>
/// Two enums that label a wheel or a suspension as front or back.
/// </summary>
public enum WheelType {FORWARD, BACK}
public enum SuspensionType {FORWARD, BACK}
