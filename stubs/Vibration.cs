// Plain stand-in for the Vibration plug-in, the phone's vibrator, a device: it keeps whether the
// phone vibrates and for how long.
public static class Vibration
{
    public static bool IsVibrating;
    public static long Milliseconds;

    public static void Vibrate(long milliseconds)
    {
        IsVibrating = true;
        Milliseconds = milliseconds;
    }

    public static void Cancel() => IsVibrating = false;
}
