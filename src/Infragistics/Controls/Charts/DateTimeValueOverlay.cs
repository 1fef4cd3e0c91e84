/*
 * Draws a chart series that is one vertical line marking a date on a category axis. Changes to
 * Axis or Value pass through the static callbacks into PropertyUpdatedOverride, which registers
 * the series with its axis and redraws. Window and viewport changes also redraw. Each render
 * clears the canvas and adds one line at the X the axis computes from the date's ticks.
 */
using System;
using Infragistics;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a series which renders a vertical line at a date and time
	/// value on a category axis.
	/// </summary>
	public class DateTimeValueOverlay : Series
	{
		#region Members 
		/// <summary>
		/// Forwards a dependency property change as a named property change; the names "Axis" and
		/// "Value" must match the cases in PropertyUpdatedOverride.
		/// </summary>
		private static PropertyChangedCallback _axisChanged = 
			(sender, e) => 
			{
				DateTimeValueOverlay s = (DateTimeValueOverlay)sender;
				s.RaisePropertyChanged("Axis", e.OldValue, e.NewValue);
			};
		private static PropertyChangedCallback _valueChanged = 
			(sender, e) => 
			{
				DateTimeValueOverlay s = (DateTimeValueOverlay)sender;
				s.RaisePropertyChanged("Value", e.OldValue, e.NewValue);
			};
		#endregion // Members

		#region Dependency Properties
		
		/// <summary>
		/// Identifies the Axis dependency property.
		/// </summary>
		public static readonly DependencyProperty AxisProperty = DependencyProperty.Register("Axis", typeof(CategoryAxisBase), typeof(DateTimeValueOverlay),
				new PropertyMetadata(null, _axisChanged));

		/// <summary>
		/// Identifies the Value dependency property.
		/// </summary>
		public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(DateTime), typeof(DateTimeValueOverlay),
				new PropertyMetadata(DateTime.Now, _valueChanged));


		#endregion // Dependency Properties

		#region Properties

		public CategoryAxisBase Axis
		{
			get
			{
				return (CategoryAxisBase)this.GetValue(AxisProperty);
			}
			set
			{
				this.SetValue(AxisProperty, value);
			}
		}

		/// <summary>
		/// The default is DateTime.Now, read once when the type initializes, so every instance with
		/// no Value set shares that moment.
		/// </summary>
		public DateTime Value
		{
			get
			{
				return (DateTime)this.GetValue(ValueProperty);
			}
			set
			{
				this.SetValue(ValueProperty, value);
			}
		}
		#endregion // Properties
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="DateTimeValueOverlay"/> class.
		/// </summary>
		public DateTimeValueOverlay()
		{
			this.DefaultStyleKey = typeof(DateTimeValueOverlay);
		}

		#endregion // Constructor
		#region Methods

		#region Base class overrides

		protected override void RenderSeriesOverride(bool animate)
		{
			base.RenderSeriesOverride(animate);
				
			// Nothing can be placed without a viewport, a canvas, or an axis to scale against.
			if (this.Viewport.IsEmpty || this.RootCanvas == null || Axis == null)
			{
				return;
			}
			
			// Clearing first keeps a single line on the canvas; without it each redraw would add
			// another.
			this.RootCanvas.Children.Clear(); 
			
			ScalerParams scalerParams = new ScalerParams(
				this.SeriesViewer.WindowRect,
				this.Viewport,
				this.Axis.IsInverted);

			// The date is passed as its tick count, and the axis maps it through the window and
			// viewport to the line's X position.
			double scaledValue = this.Axis.GetScaledValue(this.Value.Ticks, scalerParams);

			Line l = new Line();
			l.X1 = scaledValue;
			l.X2 = scaledValue;
			l.Y1 = 0;
			l.Y2 = RootCanvas.ActualHeight ;
			l.Stroke = this.Brush;
			l.StrokeThickness = Thickness;
			l.Opacity = Opacity;
			this.RootCanvas.Children.Add(l);
		}

		protected override void RenderThumbnail(Rect viewportRect, RenderSurface surface)
		{
			base.RenderThumbnail(viewportRect, surface);
			if (this.Axis == null || this.RootCanvas == null) return;
			
			// The unit window rectangle stands for the whole unzoomed range, so the thumbnail
			// marks the date against the full axis.
			ScalerParams scalerParams = new ScalerParams(new Rect(0, 0, 1, 1), viewportRect, this.Axis.IsInverted);
				
			double scaledValue = this.Axis.GetScaledValue(this.Value.Ticks, scalerParams);

			Line l = new Line();
			l.X1 = scaledValue;
			l.X2 = scaledValue;
			l.Y1 = 0;
			l.Y2 = RootCanvas.ActualHeight ;
			l.Stroke = this.Brush;
			l.StrokeThickness = Thickness;
			l.Opacity = Opacity;
			surface.Surface.Children.Add(l);
		}

		protected override void ViewportRectChangedOverride(Rect oldViewportRect, Rect newViewportRect)
		{
			base.ViewportRectChangedOverride(oldViewportRect, newViewportRect);
			// Redraw without animation so the line follows zooming, panning and resizing.
			this.RenderSeries(false);
		}

		protected override void WindowRectChangedOverride(Rect oldWindowRect, Rect newWindowRect)
		{
			base.WindowRectChangedOverride(oldWindowRect, newWindowRect);
			this.RenderSeries(false);
		}

		protected override void PropertyUpdatedOverride(object sender, string propertyName, object oldValue, object newValue)
		{
			base.PropertyUpdatedOverride(sender, propertyName, oldValue, newValue);
			switch (propertyName)
			{
				case "Axis":
					
					// When the series moves between axes, it is deregistered from the old axis and
					// registered with the new one.
					if (oldValue != null)
					{
						(oldValue as Axis).DeregisterSeries(this); 
					}
					if (newValue != null)
					{
						(newValue as Axis).RegisterSeries(this); 
					}
					// By operator precedence this redraws when an axis is set and UpdateRange
					// returns false, or when the axis was just removed.
					if (this.Axis != null && !this.Axis.UpdateRange() || newValue == null && oldValue != null)
					{
						this.RenderSeries(false);
						this.NotifyThumbnailDataChanged();
					}
					break;
				case "Value":
					// A new date needs a redraw only when there is an axis to place it on.
					if (this.Axis != null)
					{
						this.RenderSeries(false);
						this.NotifyThumbnailDataChanged();
					}
					break;
			}
		}

		#endregion // Base class overrides

		#endregion // Methods
	}


}
