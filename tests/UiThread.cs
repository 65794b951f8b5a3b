using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace DigitalSegmentWatch3.Tests;

/// <summary>
/// One STA thread for every test, holding the application and its main window, whose diagnostic
/// box DiagSta writes to, as the running program has them.
/// </summary>
internal static class UiThread
{
    private static readonly Dispatcher dispatcher = Start();

    public static MainWindow Window => (MainWindow)Application.Current.MainWindow;

    public static void Run(Action action) => dispatcher.Invoke(action);

    private static Dispatcher Start()
    {
        Dispatcher started = null;
        ManualResetEventSlim ready = new ManualResetEventSlim();
        Thread thread = new Thread(() =>
        {
            new Application();
            new MainWindow();
            started = Dispatcher.CurrentDispatcher;
            ready.Set();
            Dispatcher.Run();
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        ready.Wait();
        return started;
    }
}
