using System;
using System.Windows.Interop;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace Telvovel.velraLor.ProgressMonitor {
    /// <summary>    
    /// Controller class used to launching the monitor window and establishing connections between the model and view.
    /// </summary>    
    public class Controller {
        /// <summary>
        /// Runs the code operationToTrack on a seperate thread, showing dialog to the user.
        /// This is currently a modal call, so the ui thread will be displaying the modal window.
        /// </summary>
        /// <param name="operationToTrack">The operation to run on a background thread and monitor for progress.</param>
        /// <param name="title">Title of the progress window.</param>
        /// <param name="reporter">Reporter through which the operation reports its progress.</param>
        /// <param name="parentHwnd">Handle of the owner window.</param>
        [DebuggerHidden]
        public bool RunTaskAndShowWindow(
            Action operationToTrack,
            string title,
            ProgressReporter reporter,
            int parentHwnd)
        {
            // A native host has no WPF application, whose dispatcher the view model hands the
            // reporter's events to; this one stays for later calls.
            if (Application.Current == null) new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };

            // Cancel is disabled, and the window closes by itself when the operation finishes.
            ViewModel model = new ViewModel(reporter) {
                AllowCancel = false,
                WindowTitle = title,
                AutomaticallyCloseWhenDone = true,
                OperationToTrack = operationToTrack,
            };

            View progressMonitorView = new View();
            progressMonitorView.DataContext = model;

            WindowInteropHelper wih = new WindowInteropHelper(progressMonitorView);
            // Setting Owner through the native handle lets a non-WPF host window parent this modal
            // dialog.
            wih.Owner = new System.IntPtr(parentHwnd);

            // ShowDialog blocks until the window closes; the operation runs meanwhile.
            bool? result = progressMonitorView.ShowDialog();

            if (result == null) { 
                result = true; 
            }

            if (progressMonitorView.Exception != null) {
                // An exception from the background operation is rethrown on the calling thread
                // after the window has closed.
                throw progressMonitorView.Exception;
            }

            return result == true;
        }
    }
   
}
