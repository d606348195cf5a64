using System.ComponentModel;
using System.Windows.Media;

namespace OptimizadorGamer.Models;

/// <summary>
/// Uso de un núcleo. Implementa INotifyPropertyChanged para que la vista se
/// actualice sin reconstruirse.
/// </summary>
public class CoreUsage : INotifyPropertyChanged
{
    private double _usage;
    private bool _available;

    public int Index { get; }

    /// <summary>
    /// Medición por núcleo, limitada a 0-100; un valor no finito se marca como no disponible.
    /// </summary>
    public double Usage
    {
        get => _usage;
        set
        {
            // NaN or infinity is stored as 0 and shown as "No disponible".
            _available = double.IsFinite(value);
            _usage = _available ? Math.Clamp(value, 0, 100) : 0;
            OnChanged(nameof(Usage));
            // Label is computed from Usage, so it has to be re-announced as well.
            OnChanged(nameof(Label));
            // The thresholds are 85 and up for red and 50 and up for orange; for example, 60 gives
            // orange.
            BarColor = _usage >= 85
                ? new SolidColorBrush(Color.FromRgb(237, 66, 69))
                : _usage >= 50
                    ? new SolidColorBrush(Color.FromRgb(250, 166, 26))
                    : new SolidColorBrush(Color.FromRgb(88, 101, 242));
        }
    }

    /// <summary>
    /// "#00   21%" o "#03   No disponible".
    /// </summary>
    public string Label
        => _available ? $"#{Index:D2}   {_usage:F0}%" : $"#{Index:D2}   No disponible";

    /// <summary>
    /// SteelBlue shows only until Usage is first assigned.
    /// </summary>
    private Brush _barColor = Brushes.SteelBlue;
    public Brush BarColor
    {
        get => _barColor;
        set { _barColor = value; OnChanged(nameof(BarColor)); }
    }

    public CoreUsage(int index) { Index = index; }

    public event PropertyChangedEventHandler? PropertyChanged;
    private void OnChanged(string prop)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(prop));
}
