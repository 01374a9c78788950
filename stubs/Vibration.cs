// Stand-in for the vibration plug-in: there is no device to shake, so it prints the length.
using System;

public static class Vibration
{
    public static void Vibrate(long milliseconds)
    {
        Console.WriteLine("Vibrate " + milliseconds + " ms");
    }
}
