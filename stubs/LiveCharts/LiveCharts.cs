/*
 * Stand-in for the chart library LiveCharts 0.9.7 and LiveCharts.Wpf, which no registry here
 * serves. A chart control is a renderer and is not rebuilt: this holds only the members that the
 * main window calls. The series and the three controls keep what they are given and draw nothing.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;

namespace LiveCharts
{
    public class SeriesCollection : Collection<Wpf.Series>
    {
    }

    public class ChartValues<T> : ObservableCollection<T>
    {
    }

    public class ChartPoint
    {
    }
}

namespace LiveCharts.Defaults
{
    public class ObservableValue
    {
        public ObservableValue(double value)
        {
            Value = value;
        }

        public double Value { get; set; }
    }
}

namespace LiveCharts.Wpf
{
    public abstract class Series
    {
        public string Title { get; set; }
        public IList Values { get; set; }
    }

    public class ColumnSeries : Series
    {
    }

    public class PieSeries : Series
    {
        public bool DataLabels { get; set; }
    }

    public class Gauge : FrameworkElement
    {
        public double From { get; set; }
        public double To { get; set; }
        public double Value { get; set; }
    }

    public class CartesianChart : FrameworkElement
    {
        public SeriesCollection Series { get; set; }
    }

    public class PieChart : FrameworkElement
    {
        public SeriesCollection Series { get; set; }
    }
}
