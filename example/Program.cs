using System;
using System.Threading.Tasks;

// Tries the library: Example.exe [PATH [EFFECT]]
public static class Program
{
    public static int Main(string[] args)
    {
        // EFFECT is a name or a number; a number outside the enum goes to the library as it is
        Wallpaper.WallpaperChangeEffect effect = 0;
        if (args.Length > 1 && !Enum.TryParse(args[1], out effect))
        {
            Console.Error.WriteLine("No such effect: " + args[1]);
            return 1;
        }
        if (args.Length > 0)
        {
            Wallpaper.Set(args[0]);
        }
        Console.WriteLine(Wallpaper.GetCurrentWallpaper());
        if (args.Length > 1)
        {
            Task change = Wallpaper.ChangeWallpaperWithEffect(effect);
            Console.WriteLine("During the effect: " + Wallpaper.GetCurrentWallpaper());
            change.Wait();
            Console.WriteLine("After the effect: " + Wallpaper.GetCurrentWallpaper());
        }
        return 0;
    }
}
