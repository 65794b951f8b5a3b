/*
 * Shows the type of an unhandled dispatcher exception in a message box and marks it handled so the
 * app keeps running.
 */
using System.Windows;
using System.Windows.Threading;

namespace DigitalSegmentWatch3;

public partial class App : Application
{
	private void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
	{
		MessageBox.Show("Возникло исключение " + e.Exception.GetType().ToString() + ". Исключение отключено");
		e.Handled = true;
	}
}
