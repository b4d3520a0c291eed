/*
 * Tests where a point or rectangle sits against another rectangle by comparing integer edge
 * coordinates. Each method is a static predicate with no shared state. Adjacency tests pair one
 * exactly equal touching edge with a check on the other axis: an equal span, an inner span within
 * the outer one, or a partial overlap.
 */
using System.Drawing;

namespace DalraNor.PrineRio
{
	/// <summary>
	/// Point containment counts Right and Bottom as inside, so (0,0,10,10) holds the point (10,10).
	/// </summary>
	internal class RCompareCoordinates
	{

		/// <summary>
		/// 対象PointがRect内にあるか
		/// </summary>
		/// <param name="rect"></param>
		/// <param name="p"></param>
		/// <returns></returns>
		public static bool IsPointInRect(Rectangle rect, Point p)
		{
			// Rectの右端、下端の定義 はRectangle.IntersectsWithの仕様に添う
			return ( (rect.Left <= p.X) &&
				(rect.Right >= p.X) &&
				(rect.Top <= p.Y) &&
				(rect.Bottom >= p.Y) );
		}
		/// <summary>
		/// 互いのRectが一致しているか
		/// </summary>
		/// <param name="rect1"></param>
		/// <param name="rect2"></param>
		/// <returns></returns>
		public static bool EqualRect(Rectangle rect1, Rectangle rect2)
		{
			return ( (rect1.Top == rect2.Top) &&
				(rect1.Left == rect2.Left) &&
				(rect1.Width == rect2.Width) &&
				(rect1.Height == rect2.Height) );
		}

		/// <summary>
		/// rectRight must start at rectLeft.Right with equal Top and Height; e.g. (0,0,10,5) and
		/// (10,0,4,5) pass, (10,1,4,5) fails.
		/// </summary>
		public static bool IsRectInAdjacentRight(Rectangle rectLeft, Rectangle rectRight)
		{
			return (
				(rectLeft.Right == rectRight.Left) && (rectLeft.Top == rectRight.Top) && (rectLeft.Height == rectRight.Height)
				);
		}
		public static bool IsRectInAdjacentBottom(Rectangle rectTop, Rectangle rectBottom)
		{
			return (
				(rectTop.Bottom == rectBottom.Top) && (rectTop.Left == rectBottom.Left) && (rectTop.Width == rectBottom.Width)
				);

		}
		/// <summary>
		/// Example: rectOut (10,0,5,20), rectIn (4,5,6,10) gives 10 == 10, 0 &lt;= 5 and 20 &gt;=
		/// 15, so true.
		/// </summary>
		public static bool IsAdjacentLeftInVerticalRect(Rectangle rectOut, Rectangle rectIn)
		{
			return ( (rectOut.Left == rectIn.Right) &&
				(rectOut.Top <= rectIn.Top) && (rectOut.Bottom >= rectIn.Bottom) );
		}
		public static bool IsAdjacentRightInVerticalRect(Rectangle rectOut, Rectangle rectIn)
		{
			return ( (rectOut.Right == rectIn.Left) &&
				(rectOut.Top <= rectIn.Top) && (rectOut.Bottom >= rectIn.Bottom) );
		}
		public static bool IsAdjacentTopInHorizontalRect(Rectangle rectOut, Rectangle rectIn)
		{
			return ( (rectOut.Top == rectIn.Bottom) &&
				(rectOut.Left <= rectIn.Left) && (rectOut.Right >= rectIn.Right) );
		}
		public static bool IsAdjacentBottomInHorizontalRect(Rectangle rectOut, Rectangle rectIn)
		{
			return ( (rectOut.Bottom == rectIn.Top) &&
				(rectOut.Left <= rectIn.Left) && (rectOut.Right >= rectIn.Right) );
		}

		//外側のRectの一辺と内側のRectの一辺が触れられてて、交差していて、内側のRectを含みもしない場合
		public static bool IsAdjacentRightNotInVerticalRect(Rectangle rectOut, Rectangle rectIn)
		{
			// One branch covers rectIn's top but ends inside it, the other starts inside and
			// covers its bottom; strict bounds exclude either span containing the other. E.g. tops
			// 0 and 5 with bottoms 10 and 15 take the first branch.
			return ( (rectOut.Right == rectIn.Left) &&	// 接してて
				//交差してて、内側のRectを含みもしない場合
				(((rectOut.Top <= rectIn.Top) && (rectOut.Bottom > rectIn.Top) && (rectOut.Bottom < rectIn.Bottom)) ||
				((rectOut.Top < rectIn.Bottom) && (rectOut.Bottom >= rectIn.Bottom) && (rectOut.Top > rectIn.Top))));
		}
		public static bool IsAdjacentBottomNotInHorizontalRect(Rectangle rectOut, Rectangle rectIn)
		{
			return ( (rectOut.Bottom == rectIn.Top) &&	// 接してて
				//交差してて、内側のRectを含みもしない場合
				(((rectOut.Left <= rectIn.Left) && (rectOut.Right > rectIn.Left) && (rectOut.Right < rectIn.Right)) ||
				((rectOut.Left < rectIn.Right) && (rectOut.Right >= rectIn.Right) && (rectOut.Left > rectIn.Left))));
		}


	}
}
