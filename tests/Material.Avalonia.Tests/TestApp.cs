using System;
using Avalonia;
using Avalonia.Headless;
using Avalonia.Styling;
using Avalonia.Themes.Simple;

[assembly: AvaloniaTestApplication(typeof(Material.Avalonia.Tests.TestApp))]

namespace Material.Avalonia.Tests;

/// <summary>The headless application the tests run in: Avalonia's Simple theme for the controls
/// the library leaves alone; each test adds the Material parts it is about.</summary>
public class TestApp : Application
{
    public override void Initialize() => Styles.Add(new SimpleTheme());

    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<TestApp>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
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
