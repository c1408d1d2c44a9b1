// Part of the phone stand-in: the start, as a platform project's launcher would load the app.
using System;
using System.IO;
using GaltaRel.Class;
using GaltaRel.SqlServer;

namespace GaltaRel.Device
{
    /// <summary>
    /// The start: points the app at the SQL Server stand-in, with a database file of its own,
    /// loads the app on the phone stand-in, prints the splash screen, waits for it to
    /// hand over to the main shell, prints that and exits.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            BLL.Provider = SqlServerFactory.Instance;
            BLL.ConnectionString = "Data Source=" + Path.Combine(AppContext.BaseDirectory, "GaltaRel.db");
            App app = Phone.Load();
            Console.WriteLine(Phone.Screen(app.MainPage));
            Phone.Settle();
            Console.WriteLine(Phone.Screen(app.MainPage));
        }
    }
}
