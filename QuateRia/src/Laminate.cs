/*
 * Holds a named set of five curve coefficients, evaluates the curve at a TP, and plots it by
 * sampling 100 evenly spaced points into a modal XY plot dialog, throwing if any sample is
 * infinite or NaN.
 */
using System;
using System.Collections.Generic;

namespace QuateRia
{
	/// <summary>
	/// Tracks the coefficients of a stress ratio curve over TP
	/// </summary>
	/// <remarks>
	/// S/Snom = C2 + C3*tanh(TP-C1) + C4*ln(TP-C1+1) + C5*(TP-C1)
	/// </remarks>
	public class Laminate
	{
		public string Name { get; set; }

		public double C1 { get; set; }
		public double C2 { get; set; }
		public double C3 { get; set; }
		public double C4 { get; set; }
		public double C5 { get; set; }

		/// <summary>
		/// With C3 to C5 zero the curve is flat: Evaluate gives C2, here 1, for any TP.
		/// </summary>
		public Laminate()
		{
			Name = string.Empty;
			C1 = 1;
			C2 = 1;
			C3 = 0;
			C4 = 0;
			C5 = 0;
		}

		public Laminate(string name) : this()
		{
			Name = name;
		}

		public Laminate(Laminate rhs)
		{
			Name = rhs.Name;
			C1 = rhs.C1;
			C2 = rhs.C2;
			C3 = rhs.C3;
			C4 = rhs.C4;
			C5 = rhs.C5;
		}

		public double Evaluate(double TP)
		{
			// At or below TP = C1 - 1 the log term is infinite or NaN, even with C4 zero, so Plot
			// rejects such ranges.
			return C2 + C3 * Math.Tanh(TP - C1) + C4 * Math.Log(TP - C1 + 1) + C5 * (TP - C1);
		}

		const int NPLOTPTS = 100;
		public void Plot(double TPLow, double TPUpp)
		{
			var tp = new List<double>(NPLOTPTS);
			var sSnom = new List<double>(NPLOTPTS);
			// generate values
			double dtp = (TPUpp - TPLow) / Convert.ToDouble(NPLOTPTS - 1);
			double tPoint = TPLow;
			for (var pt = 0; pt < NPLOTPTS; ++pt)
			{
				var s = Evaluate(tPoint);
				if (double.IsInfinity(s) || double.IsNaN(s)) throw new Exception(string.Format(Properties.Resources.errorSsNomTp,tPoint.ToString()));
				tp.Add(tPoint);
				sSnom.Add(s);
				tPoint += dtp;
			}
			// plot 'em
			var plot = new frmXYPlot(tp, sSnom);
			plot.SetTitles("TP","S/Snom");
			plot.ShowDialog();
			plot.Dispose();
		}
	}
}
