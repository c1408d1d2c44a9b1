using System;

namespace GaltaRel.Device
{
    /// <summary>
    /// The start: loads the app on the phone stand-in, prints the splash screen, waits for it to
    /// hand over to the main shell, prints that and exits.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            App app = Phone.Load();
            Console.WriteLine(Phone.Screen(app.MainPage));
            Phone.Settle();
            Console.WriteLine(Phone.Screen(app.MainPage));
        }
    }
}
