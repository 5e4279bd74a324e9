using System;
using System.Threading.Tasks;
using System.Windows;

namespace Telvovel.velraLor.ProgressMonitor;

/// <summary>
///     Interaction logic for View.xaml
/// </summary>
public partial class View : Window
{
    public View()
    {
        InitializeComponent();
    }

    private ViewModel ViewModel => DataContext as ViewModel;

    public Exception Exception { get; private set; }

    private async void Window_Loaded(object sender, RoutedEventArgs e)
    {
        if (ViewModel.OperationToTrack != null)
        {
            try
            {
                // Runs off the UI thread; the await resumes on it, so the window may be closed below.
                await Task.Run(ViewModel.OperationToTrack);
            }
            catch (Exception ex)
            {
                // Kept for the caller, because an exception thrown from this async void handler
                // cannot reach it.
                Exception = ex;
            }
            finally
            {
                if (ViewModel.AutomaticallyCloseWhenDone)
                {
                    await Task.Delay(300);
                    // A window still shown closes as accepted, so that ShowDialog returns true; one
                    // the user has already closed with its close box is left as it is.
                    if (IsVisible)
                    {
                        DialogResult = true;
                    }
                }
            }
        }
    }
}
