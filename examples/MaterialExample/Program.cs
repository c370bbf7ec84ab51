/*
 * Entry point: starts App with platform detection and the classic desktop lifetime.
 */
using Avalonia;

namespace MaterialExample;

public static class Program
{
    public static void Main(string[] args) =>
        AppBuilder.Configure<App>().UsePlatformDetect().StartWithClassicDesktopLifetime(args);
}
