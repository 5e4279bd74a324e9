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
                // Runs off the UI thread; the await resumes on it, so Close below is allowed.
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
                    Close();
                }
            }
        }
    }
}
