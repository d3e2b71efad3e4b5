/*
 * Bundles five double values into one object; the constructor stores each argument unchecked, and
 * the public fields stay writable.
 */
namespace QuateRia
{
	public class FatigueDataPoint
	{
		public double s;
		public double n;
		public double f;
		public double r;
		public double theta;
		public FatigueDataPoint(double s, double n, double f, double r, double theta)
		{
			this.s = s;
			this.n = n;
			this.f = f;
			this.r = r;
			this.theta = theta;
		}
	}
}
