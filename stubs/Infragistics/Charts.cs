// Stand-in for the Infragistics XamDataChart, written from WpfApplication1's own calls: only the types
// and members that the program uses. It draws no chart of its own; a user with the real Infragistics
// chart assemblies references them in place of this project.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.infragistics.com/xaml", "Infragistics.Controls.Charts")]

namespace Infragistics.Controls.Charts
{
	public class XamDataChart : Grid
	{
		public XamDataChart()
		{
			this.Series.CollectionChanged += this.OnSeriesChanged;
		}

		public Collection<Axis> Axes { get; } = new Collection<Axis>();
		public ObservableCollection<Series> Series { get; } = new ObservableCollection<Series>();

		/// <summary>
		/// The part of the chart in view, as a unit rect: the whole chart, as the stand-in does not zoom.
		/// </summary>
		public Rect WindowRect
		{
			get
			{
				return new Rect(0, 0, 1, 1);
			}
		}

		/// <summary>
		/// Shows each series added, so that WPF lays it out over the whole chart.
		/// </summary>
		private void OnSeriesChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			foreach (Series series in e.NewItems)
			{
				series.SeriesViewer = this;
				this.Children.Add(series);
			}
		}
	}

	/// <summary>
	/// A series shows its RootCanvas, on which the derived series draws.
	/// </summary>
	public class Series : Decorator
	{
		public Series()
		{
			this.Child = this.RootCanvas;
		}

		public Canvas RootCanvas { get; } = new Canvas();
		public XamDataChart SeriesViewer { get; internal set; }
		public Rect Viewport { get; private set; } = Rect.Empty;
		public Brush Brush { get; set; } = Brushes.Black;
		public double Thickness { get; set; } = 1.0;

		public void RenderSeries(bool animate)
		{
			this.RenderSeriesOverride(animate);
		}

		/// <summary>
		/// The stand-in shows no thumbnail, so there is nothing to tell.
		/// </summary>
		public void NotifyThumbnailDataChanged()
		{
		}

		protected void RaisePropertyChanged(string propertyName, object oldValue, object newValue)
		{
			this.PropertyUpdatedOverride(this, propertyName, oldValue, newValue);
		}

		/// <summary>
		/// The series' viewport is the size it is given.
		/// </summary>
		protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
		{
			base.OnRenderSizeChanged(sizeInfo);
			Rect oldViewport = this.Viewport;
			this.Viewport = new Rect(sizeInfo.NewSize);
			this.ViewportRectChangedOverride(oldViewport, this.Viewport);
		}

		protected virtual void RenderSeriesOverride(bool animate)
		{
		}

		protected virtual void RenderThumbnail(Rect viewportRect, RenderSurface surface)
		{
		}

		protected virtual void ViewportRectChangedOverride(Rect oldViewportRect, Rect newViewportRect)
		{
		}

		/// <summary>
		/// Nothing in this stub calls this, because its window rect never changes. The real chart
		/// calls it whenever the view is zoomed or panned.
		/// </summary>
		protected virtual void WindowRectChangedOverride(Rect oldWindowRect, Rect newWindowRect)
		{
		}

		protected virtual void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
		{
		}
	}

	/// <summary>
	/// Draws nothing.
	/// </summary>
	public class LineSeries : Series
	{
		public IEnumerable ItemsSource { get; set; }
		public string ValueMemberPath { get; set; }
		public CategoryAxisBase XAxis { get; set; }
		public NumericYAxis YAxis { get; set; }
	}

	public class RenderSurface
	{
		public Canvas Surface { get; set; }
	}

	public class ScalerParams
	{
		public ScalerParams(Rect windowRect, Rect viewportRect, bool isInverted)
		{
			this.WindowRect = windowRect;
			this.ViewportRect = viewportRect;
			this.IsInverted = isInverted;
		}

		public Rect WindowRect { get; private set; }
		public Rect ViewportRect { get; private set; }
		public bool IsInverted { get; private set; }
	}

	/// <summary>
	/// The stand-in's axes work out their range when asked, so they keep no series to render again.
	/// </summary>
	public class Axis : Control
	{
		public void RegisterSeries(Series series)
		{
		}

		public void DeregisterSeries(Series series)
		{
		}

		/// <summary>
		/// Returns whether the range changed and the axis rendered its series again: never, here.
		/// </summary>
		public bool UpdateRange()
		{
			return false;
		}
	}

	public class CategoryAxisBase : Axis
	{
		public bool IsInverted { get; set; }

		/// <summary>
		/// Places a value given in units of the axis (0 at its start, 1 at its end) in the viewport.
		/// </summary>
		public virtual double GetScaledValue(double unscaledValue, ScalerParams p)
		{
			double unit = p.IsInverted ? 1.0 - unscaledValue : unscaledValue;
			return p.ViewportRect.Left + p.ViewportRect.Width * (unit - p.WindowRect.Left) / p.WindowRect.Width;
		}
	}

	public class CategoryDateTimeXAxis : CategoryAxisBase
	{
		public IEnumerable ItemsSource { get; set; }
		public string DateTimeMemberPath { get; set; }

		/// <summary>
		/// Places a date's ticks linearly between the earliest and the latest item's date.
		/// </summary>
		public override double GetScaledValue(double unscaledValue, ScalerParams p)
		{
			long[] ticks = this.ItemsSource.Cast<object>()
				.Select(item => ((DateTime)item.GetType().GetProperty(this.DateTimeMemberPath).GetValue(item, null)).Ticks)
				.ToArray();
			double min = ticks.Min();
			double max = ticks.Max();
			return base.GetScaledValue((unscaledValue - min) / (max - min), p);
		}
	}

	public class NumericYAxis : Axis
	{
	}
}
