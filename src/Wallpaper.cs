using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Reads and sets the desktop wallpaper through SystemParametersInfo in user32.
/// </summary>
public static class Wallpaper
    {
        // Constants for SystemParametersInfo() function
        public const int SPI_SETDESKWALLPAPER = 20;
        public const int SPI_GETDESKWALLPAPER = 115;
        public const int SPIF_UPDATEINIFILE = 0x01;
        public const int SPIF_SENDCHANGE = 0x02;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

        /// <summary>
        /// This overload lets Windows write the current path back into the buffer; the string
        /// overload only passes a path in.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SystemParametersInfo(int uAction, int uParam, StringBuilder lpvParam, int fuWinIni);

        public static string GetCurrentWallpaper()
        {
            StringBuilder currentWallpaper = new StringBuilder(260); // MAX_PATH is 260 characters
            // uParam is the buffer size in characters, so passing Capacity keeps the returned path
            // within the 260 reserved characters.
            SystemParametersInfo(SPI_GETDESKWALLPAPER, currentWallpaper.Capacity, currentWallpaper, 0);
            return currentWallpaper.ToString();
        }

        public static void Set(string path)
        {
            // SPIF_UPDATEINIFILE keeps the new wallpaper in the user profile, and SPIF_SENDCHANGE
            // broadcasts the change so open windows pick it up.
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, path, SPIF_UPDATEINIFILE | SPIF_SENDCHANGE);
        }

        public static async Task ChangeWallpaperWithEffect(WallpaperChangeEffect wallpaperEffect)
        {
            // Fast blanks for 100 ms, Smooth for 1000 ms and Appear for 2000 ms. Any other value
            // returns at once and leaves the wallpaper untouched.
            switch (wallpaperEffect)
            {
                case WallpaperChangeEffect.Fast:
                    await ChangeWallpaperWithAnimation(100);
                    break;

                case WallpaperChangeEffect.Smooth:
                    await ChangeWallpaperWithAnimation(1000);
                    break;

                case WallpaperChangeEffect.Appear:
                    await ChangeWallpaperWithAnimation(2000);
                    break;

                default:
                    break;
            }

        }

        // The path saved by an effect still in its delay, while the desktop shows the blank
        private static string savedWallpaperPath;

        // Blanks the wallpaper for the given duration, then restores it
        private static async Task ChangeWallpaperWithAnimation(int durationMillis)
        {
            // Store the current wallpaper path, or the one an earlier effect saved before its blank
            string currentWallpaperPath = savedWallpaperPath ?? GetCurrentWallpaper();
            savedWallpaperPath = currentWallpaperPath;

            // Clear the wallpaper
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, "", SPIF_UPDATEINIFILE | SPIF_SENDCHANGE);

            // Use Task.Delay to introduce a delay for the animation
            await Task.Delay(durationMillis);

            // Restore the stored wallpaper
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, currentWallpaperPath, SPIF_UPDATEINIFILE | SPIF_SENDCHANGE);
            savedWallpaperPath = null;
        }

        private static void SetWallpaper(Image image)
        {
        }

        // Enum to represent the desired wallpaper change effect
        public enum WallpaperChangeEffect
        {
            Fast,
            Smooth,
            Appear
        }
    }
