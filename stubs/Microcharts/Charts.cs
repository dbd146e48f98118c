// Stand-in for Microcharts with its Android view and the SkiaSharp parts it takes (not served here): a chart keeps its entries; nothing is drawn.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Util;
using SkiaSharp;
using SkiaSharp.Views.Android;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;

namespace SkiaSharp
{
	public readonly struct SKColor
	{
		internal readonly uint Value;

		internal SKColor(uint value) => Value = value;

		// "#RGB", "#ARGB", "#RRGGBB" or "#AARRGGBB".
		public static SKColor Parse(string hexString)
		{
			var hex = hexString.Trim().TrimStart('#');
			if (hex.Length < 5)
				hex = string.Concat(hex.Select(c => $"{c}{c}"));
			return new SKColor(uint.Parse(hex.Length == 6 ? "FF" + hex : hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
		}
	}
}

namespace SkiaSharp.Views.Android
{
	public static class AndroidExtensions
	{
		public static SKColor ToSKColor(this AColor color) => new SKColor((uint)color.ToArgb());
	}

	public class SKCanvasView : AView
	{
		public SKCanvasView(Context context) : base(context)
		{
		}

		public SKCanvasView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}

namespace Microcharts
{
	public class ChartEntry
	{
		public ChartEntry(float value) => Value = value;

		public float Value { get; }
		public SKColor Color { get; set; }
	}

	public abstract class Chart
	{
		public IEnumerable<ChartEntry> Entries { get; set; }
		public float Margin { get; set; }
	}

	public class DonutChart : Chart
	{
		public float HoleRadius { get; set; }
	}
}

namespace Microcharts.Droid
{
	public class ChartView : SKCanvasView
	{
		public ChartView(Context context) : base(context)
		{
		}

		public ChartView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public Chart Chart { get; set; }
	}
}
