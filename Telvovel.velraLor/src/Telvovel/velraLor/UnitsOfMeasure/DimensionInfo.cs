namespace Telvovel.velraLor.UnitsOfMeasure;

using System;
using System.ComponentModel;
using System.Linq;

/// <summary>
/// Holds the allowed range of one dimension. Min and max are expected to share a unit, and every
/// change to a value raises PropertyChanged.
/// </summary>
public class DimensionInfo : INotifyPropertyChanged
{
    /// <summary>
    ///     Gets or sets the minimum.
    /// </summary>
    /// <value>The minimum.</value>
    private DimensionedQuantity min;

    /// <summary>
    ///     Gets or sets the maximum.
    /// </summary>
    /// <value>The maximum.</value>
    private DimensionedQuantity max;

    /// <summary>
    ///     Gets or sets the minimum metrics override.
    /// </summary>
    /// <value>The minimum metrics override.</value>
    private float? minMetricOverride;

    /// <summary>
    ///     Gets or sets the maximum metrics override.
    /// </summary>
    /// <value>The maximum metrics override.</value>
    private float? maxMetricOverride;

    /// <summary>
    ///     Gets or sets the numeric format.
    /// </summary>
    /// <value>The numeric format.</value>
    private string numericFormatIP;

    /// <summary>
    ///     Gets or sets the numeric format.
    /// </summary>
    /// <value>The numeric format.</value>
    private string numericFormatSI;

    /// <summary>
    ///     Gets or sets the order of the sort.
    /// </summary>
    /// <value>The order of the sort.</value>
    private int sortOrder;

    /// <summary>
    ///     Gets the units of measure.
    /// </summary>
    /// <value>The units of measure.</value>
    public UnitConversionIDs UnitsOfMeasure => Min.UnitsOfMeasure;

    /// <summary>
    ///     Gets or sets the minimum.
    /// </summary>
    /// <value>The minimum.</value>
    public DimensionedQuantity Min
    {
        get => this.min;
        set
        {
            if (this.min == value)
            {
                return;
            }

            // The incoming min is checked against the stored max before it is stored.
            CheckMinMaxUnits(value, this.max);

            this.min = value;
            // UnitsOfMeasure is read from Min, so listeners bound to it are told as well.
            this.RaisePropertyChanged(nameof(this.UnitsOfMeasure));
            this.RaisePropertyChanged(nameof(this.Min));
        }
    }

    /// <summary>
    ///     Gets or sets the maximum.
    /// </summary>
    /// <value>The maximum.</value>
    public DimensionedQuantity Max
    {
        get => this.max;
        set
        {
            if (this.max == value)
            {
                return;
            }

            // As in Min, the incoming max is checked against the stored min.
            CheckMinMaxUnits(this.min, value);

            this.max = value;
            this.RaisePropertyChanged(nameof(this.Max));
        }
    }

    /// <summary>
    ///     Gets or sets the minimum metrics override.
    /// </summary>
    /// <value>The minimum metrics override.</value>
    public float? MinMetricOverride
    {
        get => this.minMetricOverride;
        set
        {
            // Nullable.Equals treats two nulls as equal and a null against a value as different.
            // Clearing an override therefore still raises the event.
            if (Nullable.Equals(this.MinMetricOverride, value))
            {
                return;
            }

            this.minMetricOverride = value;
            this.RaisePropertyChanged(nameof(this.MinMetricOverride));
        }
    }

    /// <summary>
    ///     Gets or sets the maximum metrics override.
    /// </summary>
    /// <value>The maximum metrics override.</value>
    public float? MaxMetricOverride
    {
        get => this.maxMetricOverride;
        set
        {
            if (Nullable.Equals(this.MaxMetricOverride, value))
            {
                return;
            }

            this.maxMetricOverride = value;
            this.RaisePropertyChanged(nameof(this.MaxMetricOverride));
        }
    }

    /// <summary>
    ///     Checks the minimum maximum units.
    /// </summary>
    /// <exception cref="Exception">Min &amp; max must have the same units</exception>
    private static void CheckMinMaxUnits(DimensionedQuantity min, DimensionedQuantity max)
    {
        // If either bound is still null, the check passes. This lets the first of the two be
        // assigned freely.
        if (max != null && min != null && max.UnitsOfMeasure != min.UnitsOfMeasure)
        {
            throw new Exception("Min & max must have the same units");
        }
    }

    /// <summary>
    ///     Gets or sets the numeric format.
    /// </summary>
    /// <value>The numeric format.</value>
    /// <exception cref="System.ArgumentException"></exception>
    public string NumericFormat
    {
        // The combined format exists only while the IP and SI formats match. Two nulls count as a
        // match and give null. Any difference throws.
        get =>
            this.NumericFormat_SI == this.NumericFormat_IP ? this.NumericFormat_IP : throw new ArgumentException();
        set
        {
            // Each system's format is compared on its own, since the combined getter throws while
            // the IP and SI formats differ.
            if (string.Equals(this.NumericFormat_IP, value, StringComparison.Ordinal) && string.Equals(this.NumericFormat_SI, value, StringComparison.Ordinal))
            {
                return;
            }

            // Both unit systems get the same format, so the getter is valid again afterwards.
            this.NumericFormat_IP = value;
            this.NumericFormat_SI = value;
            this.RaisePropertyChanged(nameof(this.NumericFormat));
        }
    }

    /// <summary>
    ///     Gets or sets the numeric format.
    /// </summary>
    /// <value>The numeric format.</value>
    public string NumericFormat_IP
    {
        get => this.numericFormatIP;
        set
        {
            if (string.Equals(this.numericFormatIP, value, StringComparison.Ordinal))
            {
                return;
            }

            this.numericFormatIP = value;
            // Changing one system's format can make the combined NumericFormat appear, change or
            // start throwing, so its listeners are notified too.
            this.RaisePropertyChanged(nameof(this.NumericFormat));
            this.RaisePropertyChanged(nameof(this.NumericFormat_IP));
        }
    }

    /// <summary>
    ///     Gets or sets the numeric format.
    /// </summary>
    /// <value>The numeric format.</value>
    public string NumericFormat_SI
    {
        get => this.numericFormatSI;
        set
        {
            if (string.Equals(this.numericFormatSI, value, StringComparison.Ordinal))
            {
                return;
            }

            this.numericFormatSI = value;
            // As with the IP format, the combined NumericFormat depends on this value.
            this.RaisePropertyChanged(nameof(this.NumericFormat));
            this.RaisePropertyChanged(nameof(this.NumericFormat_SI));
        }
    }

    /// <summary>
    ///     Gets or sets the order of the sort.
    /// </summary>
    /// <value>The order of the sort.</value>
    public int SortOrder
    {
        get => this.sortOrder;
        set
        {
            if (this.sortOrder == value)
            {
                return;
            }

            this.sortOrder = value;
            this.RaisePropertyChanged(nameof(this.SortOrder));
        }
    }

    /// <summary>
    ///     Occurs when a property value changes.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    ///     Raises the <see cref="PropertyChanged" /> event.
    /// </summary>
    /// <param name="eventArgs">The event arguments.</param>
    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
        // Taking the handler once through ?. avoids a race with a listener unsubscribing between
        // the null test and the call.
        this.PropertyChanged?.Invoke(this, eventArgs);
    }

    private void RaisePropertyChanged(string propertyName)
    {
        this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
    }
}
