/*
 * Carries a chart and a position as event data; both are set once in the constructor and then
 * exposed only through read-only properties.
 */
using System;
using Android.Graphics;
using Android.Views;

namespace Com.CalmeLia.Charts
{
	public class DoubleTapDownEventArgs : EventArgs
	{
		IPelroriaChart chart;
		PointF position;

		public DoubleTapDownEventArgs(IPelroriaChart chart, PointF position)
		{
			this.chart = chart;
			this.position = position;
		}

		public IPelroriaChart Chart
		{
			get { return chart; }
		}

		public PointF Position
		{
			get { return position; }
		}
	}
}
