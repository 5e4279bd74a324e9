/*
 * Drives a WPF progress view from ProgressReporter events. ViewModel listens for task created,
 * started, incremented and finished events and moves each onto the UI dispatcher. It keeps a flat
 * collection of Tracker objects, looked up by ID and shown through a ListCollectionView sorted by
 * each tracker's SortOrder string. Trackers also form a tree: when a child's Value or Max changes,
 * its parent re-sums its determinate children, and that change ripples up to the root. The
 * converters turn a tracker's depth, percent and indeterminate state into the margin, brush,
 * fraction and visibility that the bindings need.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Windows.Data;
using Telvovel.velraLor.WPFCommon;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace Telvovel.velraLor.ProgressMonitor
{
    class Tracker : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event first, then makes the parent recompute, but only for Value or Max. The
        /// parent's recompute sets its own Value and Max, so the change climbs one level per call.
        /// It stops at a tracker with no parent, or where the equality checks in the setters find
        /// nothing changed.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);

            // If the value changes, recompute
            if (e.PropertyName == nameof(Value) || e.PropertyName == nameof(Max))
                Parent?.UpdateBasedOnChildren();
        }

        string iD;
        public string ID
        {
            get { return iD; }
            set
            {
                if (string.Equals(iD, value))
                    return;

                iD = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ID)));
            }
        }

        string description;
        public string Description
        {
            get { return description; }
            set
            {
                if (string.Equals(description, value))
                    return;

                description = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Description)));
            }
        }

        private int max;
        /// <summary> 100% complete. </summary>
        public int Max
        {
            get { return max; }
            set
            {
                if (max == value)
                    return;

                max = value;
                // Only the Max notification below triggers the parent recompute; the other three
                // tell bindings that these derived properties depend on Max.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HasKnownEndpoint)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ShowAsIndeterminate)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Percent)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Max)));
            }
        }

        /// <summary>
        /// If there is a known end-point, the task is "determinate".
        /// </summary>
        public bool HasKnownEndpoint
        {
            // A Max of zero or less marks the task as indeterminate.
            get { return Max > 0; }
        }

        private int value;
        public int Value
        {
            get { return value; }
            // The setter is private, so outside callers change progress only through Increment,
            // Reset or the child sum.
            private set
            {
                if (this.value == value)
                    return;

                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Percent)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Value)));
            }
        }

        public float Percent
        {
            get
            {
                // Value 3 of Max 7 gives floor(42.86) = 42. Value 7 of 7 still shows 99 until
                // MarkAsCompleted sets IsCompleted, and a completed tracker shows 100 whatever its
                // Value.
                if (IsCompleted)
                    return 100; // Return 100 if finished
                if (Max <= 0)
                    return 0;

                // Else return min(99, the percent done); so we don't round up (misleadingly) while still in progress. 
                return (float)Math.Min(99, Math.Floor(100.0f * Value / Max));
            }
        }

        public bool ShowAsIndeterminate
        {
            // True only while the task is running with no known Max.
            get { return IsActive && !HasKnownEndpoint; }
        }

        private bool isActive;
        public bool IsActive
        {
            get { return isActive; }
            private set
            {
                if (isActive == value)
                    return;

                isActive = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ShowAsIndeterminate)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsActive)));
            }
        }

        /// <summary>
        /// Clearing IsCompleted makes a restarted tracker drop from 100 back to its computed
        /// percent.
        /// </summary>
        public void MarkAsActive()
        {
            IsCompleted = false;
            IsActive = true;
        }

        private bool isCompleted;
        public bool IsCompleted
        {
            get { return isCompleted; }
            private set { 
                if (isCompleted == value)
                    return;

                isCompleted = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Percent)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsCompleted))); 
            }
        }

        public void MarkAsCompleted()
        {
            IsCompleted = true;
            IsActive = false;
        }

        /// <summary>
        /// "Children that have 'known' Max (size) contribute to 'my' size".
        /// </summary>
        private void UpdateBasedOnChildren()
        {
            // Only children with Max > 0 count, so an indeterminate child adds neither value nor
            // size. Two children at 5/10 and 3/20 give 8/30. Value is set before Max, and each
            // setter notifies, and so climbs, on its own.
            var knownChildren = Children.Where(c => c.HasKnownEndpoint);
            Value = knownChildren.Sum(c => c.Value);
            Max = knownChildren.Sum(c => c.Max);
        }

        /// <summary>
        /// The sum is checked, so an int overflow throws OverflowException instead of wrapping. The
        /// result is capped at Max: 8 + 5 with Max 10 gives 10, and with Max 0 an increment that
        /// would raise Value leaves it at 0.
        /// </summary>
        public void Increment(int increment = 1)
        {
            // Control the range [0, Max]
            Value = Math.Min(Max, checked(Value + increment));
        }

        /// <summary>
        /// Leaves IsActive and Max unchanged; only progress and completion are cleared.
        /// </summary>
        public void Reset()
        {
            Value = 0;
            IsCompleted = false;
        }

        /// <summary>
        /// A root tracker is given its place among the roots in three hex digits, e.g. "001"; each
        /// child appends "-" and its index in three hex digits, e.g. "001-000-001". Sorting this
        /// string ordinally puts each child just after its parent.
        /// </summary>
        private string sortOrder = "0";
        public string SortOrder
        {
            get { return sortOrder; }
            set
            {
                if (string.Equals(sortOrder, value))
                    return;

                sortOrder = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(SortOrder)));
            }
        }

        /// <summary>
        /// IndentedMargin counts this character in SortOrder to work out how deep a tracker sits.
        /// </summary>
        public const char ExecutionOrderDelimeter = '-';

        /// <remarks>
        /// An ObservableCollection does not trigger PropertyChanged events for its nested objects.
        /// An ObservableCollection does cause a collection change notification; however, static 
        /// bindings (e.g. MVVM) to the properties of any one object do not react to collection
        /// changes. Therefore, implementation of recursive trees becomes hard when using MVVM.
        /// Therefore,  List is used instead of ObservableCollection.
        /// </remarks>
        protected List<Tracker> children = new List<Tracker>();
        /// <summary>
        /// A read-only view of the list; children are added only through Add, which also sets
        /// Parent and SortOrder.
        /// </summary>
        public IReadOnlyList<Tracker> Children { get { return children; } }

        private Tracker parent;
        public Tracker Parent
        {
            get { return parent; }
            set
            {
                if (object.Equals(parent, value))
                    return;

                parent = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Parent)));
            }
        }

        /// <summary>
        /// Add a child tracker.
        /// </summary>

        public void Add(Tracker tracker)
        {
            // A tracker already present is ignored, so its SortOrder and this tracker's sums are
            // not recomputed.
            if(children.Contains(tracker))
                return; // Already exists

            children.Add(tracker);
            tracker.Parent = this;

            // The index is the child's position in this parent's list, in three upper-case hex
            // digits, so the eleventh child of "001" gets "001-00A". The parent's SortOrder must
            // be set before its children are added, because it is copied here and not refreshed
            // later.
            tracker.SortOrder = $"{this.SortOrder}{ExecutionOrderDelimeter}{children.IndexOf(tracker):X3}"; // Used for indenting

            // Recomputes at once so the new child's Value and Max count immediately. Setting
            // Parent above does not trigger this, since only Value and Max notifications do.
            UpdateBasedOnChildren();
        }

        public override string ToString()
        {
            return $"{this.Description} {this.Value} / {this.Max}";
        }
    }

    class IndentedMargin : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a Tracker gives UnsetValue, so the binding falls back to its
            // default.
            if (!(value is Tracker asTracker))
                return DependencyProperty.UnsetValue;

            // Counts one delimiter per level below the root, adds one and multiplies by 6. A root
            // "000" gets a left margin of 6, a child "000-001" gets 12 and a grandchild gets 18.
            return new Thickness((asTracker.SortOrder.Count(c => c == Tracker.ExecutionOrderDelimeter) + 1) * 6, 0, 0, 0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }

    class PercentToBrush : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double || value is float)
            {
                // Converted rather than unboxed, so that a boxed double works as well as a float.
                float percent = System.Convert.ToSingle(value);
                // The cutoff is inclusive: with Cutoff 99, a percent of 99 takes BelowCutoff and
                // only 100 takes AboveCutoff.
                return (percent <= Cutoff) ? BelowCutoff : AboveCutoff;
            }

            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }

        public float Cutoff { get; set; }
        public Brush BelowCutoff { get; set; }
        public Brush AboveCutoff { get; set; }
    }

    class TrackerToDecimal : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is double || value is float)
            {
                // Turns a percent into a fraction, so 42 becomes 0.42; any other type gives
                // UnsetValue.
                return System.Convert.ToDouble(value) / 100.0;
            }

            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }
    }

    class VisibleWhenIndeterminate : OneWayConverterExtension
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                // Collapsed, unlike Hidden, also frees the element's layout space.
                return ((bool)value) ?
                    Visibility.Visible : Visibility.Collapsed;
            }

            return DependencyProperty.UnsetValue;
        }
    }

    class NotVisibleWhenIndeterminate : OneWayConverterExtension
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                // The inverse of VisibleWhenIndeterminate, so for a given bool exactly one of two
                // elements bound this way shows.
                return ((bool)value) ?
                    Visibility.Collapsed : Visibility.Visible;
            }

            return DependencyProperty.UnsetValue;
        }
    }

    class ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        Action operationToTrack;
        /// <remarks>
        /// Usually is called from a button-press (thus a GUI-thread) and might
        /// hang other operations. Therefore, run in a background thread.
        ///     Task.Run(OperationToTrack);
        /// </remarks>
        public Action OperationToTrack
        {
            get { return operationToTrack; }
            set
            {
                if (object.Equals(operationToTrack, value))
                    return;

                operationToTrack = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(OperationToTrack)));
            }
        }

        private string windowTitle = @"Progress";
        public string WindowTitle
        {
            get { return windowTitle; }
            set
            {
                if (string.Equals(windowTitle, value))
                    return;

                windowTitle = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WindowTitle)));
            }
        }

        private bool automaticallyCloseWhenDone = true;
        public bool AutomaticallyCloseWhenDone
        {
            get { return automaticallyCloseWhenDone; }
            set
            {
                if (automaticallyCloseWhenDone == value)
                    return;

                automaticallyCloseWhenDone = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AutomaticallyCloseWhenDone)));
            }
        }

        /// <summary>
        /// The first tracker in sorted order, or null when there are none; Cast is needed because
        /// the view is non-generic.
        /// </summary>
        public Tracker FirstTracker
        {
            get { return SortedTrackers.Cast<Tracker>().FirstOrDefault(); }
        }

        /// <summary>
        /// A flat list of every tracker, roots and children alike. The hierarchy lives in Parent
        /// and Children, and display order comes only from SortedTrackers.
        /// </summary>
        ObservableCollection<Tracker> trackers = new ObservableCollection<Tracker>();

        public ViewModel(ProgressReporter reporter)
        {
            ProgressReporter = reporter;
            ProgressReporter.TaskCreated += ProgressReporter_TaskCreated;
            ProgressReporter.TaskStarted += ProgressReporter_TaskStarted;
            ProgressReporter.TaskIncremented += ProgressReporter_TaskIncremented;
            ProgressReporter.TaskFinished += ProgressReporter_TaskFinished;

            // The default view is shared by every binding to this collection, and CustomSort
            // orders it by the SortOrder string so that each child follows its parent.
            SortedTrackers = CollectionViewSource.GetDefaultView(trackers) as ListCollectionView;
            SortedTrackers.CustomSort = new TrackerSorter();
        }

        private void ProgressReporter_TaskCreated(object sender, TaskCreatedEventArgs e)
        {
            // Dispatcher.Invoke runs the update synchronously on the UI thread, so the collection
            // and tracker properties change only there. The reporting thread waits until the
            // tracker exists before it can raise the next event for it.
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                var newTracker = new Tracker()
                {
                    ID = e.Key,
                    Description = e.Description,
                    Max = e.Max
                };
                trackers.Add(newTracker);
                // A child goes into both the flat list and its parent's children, so the parent
                // must already have been created for GetTrackerByID to find it by key. For a root,
                // the count includes the new tracker itself, so the first root gets "000" and the
                // third gets "002".
                if (e.ParentKey != null)
                    GetTrackerByID(e.ParentKey).Add(newTracker);
                else
                    // Each root takes its place among the roots, so that the children of different
                    // roots sort under their own root.
                    newTracker.SortOrder = $"{trackers.Count(t => t.Parent == null) - 1:X3}";

                // SortOrder is assigned after the tracker enters the collection, so the view is
                // refreshed to place the new item by its final SortOrder.
                SortedTrackers.Refresh();
            });
        }

        private void ProgressReporter_TaskStarted(object sender, TaskEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                // Once the tracker is active, a Max of 0 makes ShowAsIndeterminate true.
                GetTrackerByID(e.Key).MarkAsActive();
            });
        }

        private void ProgressReporter_TaskIncremented(object sender, TaskIncrementedEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                // The tracker's new Value climbs to its ancestors through the parent recompute.
                GetTrackerByID(e.Key).Increment(e.Increment);
            });
        }

        private void ProgressReporter_TaskFinished(object sender, TaskEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                // Completion sets Percent to 100 but leaves Value as it was, so parents, which sum
                // Value, are not pushed to full.
                GetTrackerByID(e.Key).MarkAsCompleted();
            });
        }

        private Tracker GetTrackerByID(string id)
        {
            // SingleOrDefault gives null when no tracker has the ID and throws
            // InvalidOperationException if two share it, so task keys must be unique.
            return trackers.SingleOrDefault(t => t.ID == id);
        }

        ProgressReporter progressReporter;
        public ProgressReporter ProgressReporter {
            get { return progressReporter; }
            set
            {
                if (Equals(progressReporter, value))
                    return;

                progressReporter = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ProgressReporter)));
            }
        }

        public ListCollectionView SortedTrackers { get; }

        bool allowCancel;
        public bool AllowCancel
        {
            get { return allowCancel; }
            set
            {
                if (allowCancel == value)
                    return;

                allowCancel = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AllowCancel)));
            }
        }
    }

    /// <summary>
    /// Sort in ascending order by sortOrder.
    /// </summary>
    public class TrackerSorter : System.Collections.IComparer
    {
        public int Compare(object x1, object x2)
        {
            // Anything that is not a Tracker compares equal to everything, leaving its position to
            // the sort.
            if (!(x1 is Tracker x) || !(x2 is Tracker y))
                return 0;

            // Compares the SortOrder strings, so "000" comes before "000-000", which comes before
            // "001", because a prefix sorts ahead of its extensions.
            return x.SortOrder.CompareTo(y.SortOrder);
        }
    }
}
