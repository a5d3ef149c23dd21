/// <summary>
/// Names three integer values: On 0, Off 1, keycode 2.
/// </summary>
public enum apps
{
    On = 0,
    Off = 1,
    keycode = 2,
}
