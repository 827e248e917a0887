/*
 * Stand-in for Windows' user32.dll, so the library runs under Mono on Linux. It keeps the
 * wallpaper path in the file WALLPAPER_FILE names, else ~/.wallpaper, and shows nothing.
 */
#include <stdio.h>
#include <stdlib.h>

int SystemParametersInfo(int uAction, int uParam, char *lpvParam, int fuWinIni)
{
    char name[4096];
    FILE *file;
    size_t length;
    if (getenv("WALLPAPER_FILE"))
    {
        snprintf(name, sizeof name, "%s", getenv("WALLPAPER_FILE"));
    }
    else
    {
        snprintf(name, sizeof name, "%s/.wallpaper", getenv("HOME"));
    }

    if (uAction == 20) // SPI_SETDESKWALLPAPER: "" means no wallpaper
    {
        file = fopen(name, "w");
        if (file == NULL)
        {
            return 0;
        }
        fputs(lpvParam, file);
        return fclose(file) == 0;
    }
    if (uAction == 115 && uParam > 0) // SPI_GETDESKWALLPAPER: "" when nothing is stored
    {
        length = 0;
        file = fopen(name, "r");
        if (file != NULL)
        {
            // At most uParam characters, the closing NUL among them
            length = fread(lpvParam, 1, uParam - 1, file);
            fclose(file);
        }
        lpvParam[length] = '\0';
        return 1;
    }
    return 0;
}
