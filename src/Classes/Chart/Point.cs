namespace AlnoTo.Classes.Chart
{
	/// <summary>
	/// One point of a chart series.
	/// </summary>
	public class Point
	{
		private double _pX;
		private double _pY;

		public Point(double X, double Y)
		{
			_pX = X;
			_pY = Y;
		}
		public double X
		{
			get
			{
				return _pX;
			}
			set
			{
				_pX = value;
			}
		}
		public double Y
		{
			get
			{
				return _pY;
			}
			set
			{
				_pY = value;
			}
		}
	}
}
