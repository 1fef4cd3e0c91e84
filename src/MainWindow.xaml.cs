/*
 * When the window loads, it builds the sample data and binds it to the category axis and a line
 * series. It then adds an overlay that marks the sixth point's time on that axis.
 */
using System.Windows;
using System.Windows.Controls;
using Infragistics.Controls.Charts;
using WpfApplication1.Data;

namespace WpfApplication1 {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window {
        public MainWindow() {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            DataPointCollection data = new DataPointCollection();
            // The axis and the series share one collection, so each value sits on its own
            // category.
            xAxis.ItemsSource = data;

            LineSeries series = new LineSeries();
            series.ItemsSource = data;
            series.ValueMemberPath = "Value";
            series.XAxis = xAxis;
            series.YAxis = yAxis;
            chart.Series.Add(series);

            DateTimeValueOverlay overlay = new DateTimeValueOverlay();
            overlay.Axis = xAxis;
            // Index 5 is the sixth point, five days after the start date; the collection always
            // holds ten points.
            overlay.Value = data[5].Time;
            chart.Series.Add(overlay);
        }
    }
}
