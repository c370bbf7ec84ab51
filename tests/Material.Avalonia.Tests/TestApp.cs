using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Themes.Simple;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(Material.Avalonia.Tests.TestApp))]
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Material.Avalonia.Tests;

/// <summary>The headless application the tests run in, drawn by Skia so that shapes answer for
/// their real outline: Avalonia's Simple theme for the controls the library leaves alone; each
/// test adds the Material parts it is about.</summary>
public class TestApp : Application
{
    public override void Initialize() => Styles.Add(new SimpleTheme());

    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<TestApp>().UseSkia().UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false });
}

/// <summary>Puts a style set into the application's styles for the length of a test.</summary>
public sealed class AppStyles : IDisposable
{
    private readonly IStyle _styles;

    public AppStyles(IStyle styles)
    {
        _styles = styles;
        Application.Current!.Styles.Add(styles);
    }

    public void Dispose() => Application.Current!.Styles.Remove(_styles);
}

public static class TestWindows
{
    /// <summary>Shows content in a new window and lets its layout and animations settle.</summary>
    public static Window Show(Control content)
    {
        var window = new Window { Width = 400, Height = 300, Content = content };
        window.Show();
        Settle();
        return window;
    }

    /// <summary>Lets transitions, which run on the clock, go on until done (two seconds at most).</summary>
    public static void SettleUntil(Func<bool> done)
    {
        var clock = System.Diagnostics.Stopwatch.StartNew();
        while (!done() && clock.Elapsed < TimeSpan.FromSeconds(2))
        {
            System.Threading.Thread.Sleep(20);
            Settle();
        }
    }

    public static void Settle()
    {
        AvaloniaHeadlessPlatform.ForceRenderTimerTick(60);
        Dispatcher.UIThread.RunJobs();
        AvaloniaHeadlessPlatform.ForceRenderTimerTick();
    }

    public static T Part<T>(this Visual owner, string name) where T : Visual =>
        owner.GetVisualDescendants().OfType<T>().Single(part => part.Name == name);

    public static Color BrushColor(this object? brush) => Assert.IsAssignableFrom<ISolidColorBrush>(brush).Color;

    public static Color ResourceColor(string key) => Application.Current!.FindResource(key).BrushColor();
}
