/*
 * Holds the settings for one plotted series (title, line color, symbol fill color, symbol shape
 * and integer points) as plain get/set properties with no checks; SingleYBarChart reads them to
 * build a ZedGraph curve.
 */
using System.Collections.Generic;
using System.Drawing;

using ZedGraph;
namespace AlnoTo.Classes.Chart
{
	public class Line
	{
		private string _pTitle;
		private Color _pColor;
		private Color _pSymbolColor;
		private SymbolType _pSymbolType;
		/// <summary>
		/// Starts as an empty list so a new Line has no points rather than null.
		/// </summary>
		private List<Point> _pPoints = new List<Point>();

		public Line()
		{
		}
		public List<Point> Points
		{
			get
			{
				return _pPoints;
			}
			set
			{
				_pPoints = value;
			}
		}
		public string Title
		{
			get
			{
				return _pTitle;
			}
			set
			{
				_pTitle = value;
			}
		}
		public Color Color
		{
			get
			{
				return _pColor;
			}
			set
			{
				_pColor = value;
			}
		}
		public Color SymbolColor
		{
			get
			{
				return _pSymbolColor;
			}
			set
			{
				_pSymbolColor = value;
			}
		}
		public SymbolType SymbolType
		{
			get
			{
				return _pSymbolType;
			}
			set
			{
				_pSymbolType = value;
			}
		}
	}
}
