/*
 * Describes a random variable as a value, a range and five candidate distributions, each keeping
 * its parameters as a list of named values. Subclass constructors add parameters after their base
 * class's, and typed properties look them up by localized display name. Cloning copies the
 * parameter objects, so copies can be edited independently of the original.
 */
using System;
using System.Collections.Generic;

namespace QuateRia
{
	public abstract class Distribution : ICloneable
	{
		/// <summary>
		/// DisplayName is the key the typed properties look values up by; XmlAttrName is a fixed
		/// lowercase name set alongside it in each constructor.
		/// </summary>
		public class Parameter : ICloneable
		{
			public string DisplayName { get; internal set; }
			public string XmlAttrName { get; internal set; }
			public double Value { get; set; }

			public Parameter(string disp_name, string attr_name)
			{
				DisplayName = disp_name;
				XmlAttrName = attr_name;
			}
			public object Clone()
			{
				// A Parameter holds only strings and a double, so a memberwise copy has a Value
				// that can change independently.
				return MemberwiseClone();
			}
		}

		public bool FromFit { get; set; }		// remembers if the params were calculated
		public abstract string DisplayName { get; }
		// The distribution list shows this text; Mono's DisplayMember lookup fails on mixed subclasses.
		public override string ToString() { return DisplayName; }
		public abstract string XmlTagName { get; }
		/// <summary>
		/// Entries follow constructor order, base class first: a TruncGaussian lists mean, standard
		/// deviation, lower bound and upper bound, and ParamNames returns them in that order.
		/// </summary>
		public List<Parameter> Parameters = new List<Parameter>();

		public Distribution()
		{
			FromFit = false;
		}
		public string[] ParamNames()
		{
			var names = new string[Parameters.Count];
			var i = 0;
			foreach (var p in Parameters)
			{
				names[i++] = p.DisplayName;
			}
			return names;
		}
		public double GetParam(string name)
		{
			// Lookup is by display name and the first match wins; a name not in the list makes
			// Find return null, so reading Value throws NullReferenceException.
			return Parameters.Find(p => p.DisplayName == name).Value;
		}
		public void SetParam(string name, double val)
		{
			Parameters.Find(p => p.DisplayName == name).Value = val;
		}
		public abstract object Clone();

		/// <summary>
		/// MemberwiseClone with its own copies of the parameters, for the subclasses' Clone.
		/// </summary>
		protected Distribution CloneWithParameters()
		{
			// MemberwiseClone alone would share the Parameters list with the original; replacing
			// it with cloned entries lets the copy's values change independently, while FromFit is
			// copied as is.
			var copy = (Distribution)MemberwiseClone();
			copy.Parameters = Parameters.ConvertAll(p => (Parameter)p.Clone());
			return copy;
		}
	}

	/// <summary>
	/// Variation of a normally distributed value
	/// </summary>
	public class Gaussian : Distribution, ICloneable
	{
		public double Mean
		{
			get { return GetParam(Properties.Resources.msgMean); }
			set { SetParam(Properties.Resources.msgMean, value); }
		}
		public double StdDev
		{
			get { return GetParam(Properties.Resources.msgStandardDeviation); }
			set { SetParam(Properties.Resources.msgStandardDeviation, value); }
		}

		public Gaussian() : base()
		{
			Parameters.Add(new Parameter(Properties.Resources.msgMean, "mean"));
			Parameters.Add(new Parameter(Properties.Resources.msgStandardDeviation, "stddev"));
		}
		public override object Clone()
		{
			return CloneWithParameters();
		}
		public override string DisplayName { get { return Properties.Resources.msgNormal; } }
		public override string XmlTagName { get { return "normal"; } }
	}

	/// <summary>
	/// Variation of a Truncated normal distribution
	/// </summary>
	public class TruncGaussian : Gaussian, ICloneable
	{
		public double LowerBound
		{
			get { return GetParam(Properties.Resources.msgLowerBound); }
			set { SetParam(Properties.Resources.msgLowerBound,value); }
		}
		public double UpperBound
		{
			get { return GetParam(Properties.Resources.msgUpperBound); }
			set{ SetParam(Properties.Resources.msgUpperBound, value); }
		}

		/// <summary>
		/// The Gaussian constructor runs first, so these two parameters follow mean and standard
		/// deviation, giving four in all.
		/// </summary>
		public TruncGaussian()
		{
			Parameters.Add(new Parameter(Properties.Resources.msgLowerBound, "lowerbound"));
			Parameters.Add(new Parameter(Properties.Resources.msgUpperBound, "upperbound"));
		}
		public override object Clone()
		{
			return CloneWithParameters();
		}
		public override string DisplayName { get { return Properties.Resources.msgTruncatedNormal; } }
		public override string XmlTagName { get { return "truncatednormal"; } }
	}

	/// <summary>
	/// Variation of a two parameter Weibull-distributed value
	/// </summary>
	public class Weibull2 : Distribution, ICloneable
	{
		public double ShapeParam
		{
			get { return GetParam(Properties.Resources.msgShapeParameter); }
			set { SetParam(Properties.Resources.msgShapeParameter, value); }
		}
		public double CharValue
		{
			get { return GetParam(Properties.Resources.msgCharValue); }
			set { SetParam(Properties.Resources.msgCharValue, value); }
		}

		public Weibull2() : base()
		{
			Parameters.Add(new Parameter(Properties.Resources.msgShapeParameter, "shapeparam"));
			Parameters.Add(new Parameter(Properties.Resources.msgCharValue, "charvalue"));
		}
		public override object Clone()
		{
			return CloneWithParameters();
		}
		public override string DisplayName { get { return string.Format(Properties.Resources.msgTwoParameterWeibull, "Weibull"); } }
		public override string XmlTagName { get { return "weibull2"; } }
	}

	/// <summary>
	/// Variation of a 3 parameter Weibull-distributed value
	/// </summary>
	public class Weibull3 : Weibull2, ICloneable
	{
		public double LocParam
		{
			get { return GetParam(Properties.Resources.msgLocationParameter); }
			set { SetParam(Properties.Resources.msgLocationParameter, value); }
		}

		/// <summary>
		/// After the Weibull2 constructor adds shape and characteristic value, the location
		/// parameter comes third.
		/// </summary>
		public Weibull3() : base()
		{
			Parameters.Add(new Parameter(Properties.Resources.msgLocationParameter, "locationparam"));
		}
		public override object Clone()
		{
			return CloneWithParameters();
		}
		public override string DisplayName { get { return string.Format(Properties.Resources.msgThreeParameterWeibull, "Weibull"); } }
		public override string XmlTagName { get { return "weibull3"; } }
	}

	/// <summary>
	/// Variation of a extreme largest extremev alued distributed variable
	/// </summary>
	public class ExtILarge : Distribution, ICloneable
	{
		public double CharLargeValue
		{
			get { return GetParam(Properties.Resources.msgCharLargeValue); }
			set { SetParam(Properties.Resources.msgCharLargeValue, value); }
		}
		public double Beta
		{
			get { return GetParam(Properties.Resources.msgBeta); }
			set { SetParam(Properties.Resources.msgBeta, value); }
		}

		public ExtILarge() : base()
		{
			Parameters.Add(new Parameter(Properties.Resources.msgCharLargeValue, "charlargevalue"));
			Parameters.Add(new Parameter(Properties.Resources.msgBeta, "beta"));
		}
		public override object Clone()
		{
			return CloneWithParameters();
		}
		public override string DisplayName { get { return "EV_TypeI_Largest"; } }	// it seems this is not localized
		public override string XmlTagName { get { return "ext_i_large"; } }
	}

	/// <summary>
	/// Contains the data for a random variable (range and distribution)
	/// </summary>
	public class Variation : ICloneable
	{
		double value, min, max;

		public object Clone()
		{
			// MemberwiseClone copies value, min and max but would share Dists, so a new list is
			// made and each slot replaced by a clone of its distribution. The casts rely on the
			// constructor's order and throw InvalidCastException if a slot holds another type.
			var copy = (Variation)MemberwiseClone();
			copy.Dists = new List<Distribution>(Dists);
			copy.Dists[0] = (Gaussian)Dists[0].Clone();
			copy.Dists[1] = (TruncGaussian)Dists[1].Clone();
			copy.Dists[2] = (Weibull2)Dists[2].Clone();
			copy.Dists[3] = (Weibull3)Dists[3].Clone();
			copy.Dists[4] = (ExtILarge)Dists[4].Clone();
			return copy;
		}

		/// <summary>
		/// Gets a sequence of the supported distrbutions
		/// </summary>
		public List<Distribution> Dists { get; private set; }

		public double Value
		{
			get { return value; }
			set
			{
				this.value = value;
			}
		}
		public double Min
		{
			get { return min; }
			set { min = value; }
		}
		public double Max
		{
			get { return max; }
			set { max = value; }
		}

		/// <summary>
		/// These accessors depend on the fixed order set in the constructor; as returns null if a
		/// slot holds another type.
		/// </summary>
		public Gaussian Gaussian { get { return Dists[0] as Gaussian; } }
		public TruncGaussian TruncGaussian { get { return Dists[1] as TruncGaussian; } }
		public Weibull2 Weibull2 { get { return Dists[2] as Weibull2; } }
		public Weibull3 Weibull3 { get { return Dists[3] as Weibull3; } }
		public ExtILarge ExtILarge { get { return Dists[4] as ExtILarge; } }

		public Variation()
		{
			value = min = max = 0;
			Dists = new List<Distribution>();
			Dists.Add(new Gaussian());
			Dists.Add(new TruncGaussian());
			Dists.Add(new Weibull2());
			Dists.Add(new Weibull3());
			Dists.Add(new ExtILarge());
		}
		public Variation(double value, double min, double max) : this()
		{
			this.value = value;
			this.min = min;
			this.max = max;
		}
		public Variation(Variation var) : this()
		{
		}
		public override string ToString()
		{
			return value.ToString();
		}

		public static implicit operator Variation(string val)
		{
			double v;
			try
			{
				v = Convert.ToDouble(val);
			}
			catch
			{
				v = 0;
			}
			// The range is not carried over: min and max are zero, and the new Variation has fresh
			// default distributions.
			return new Variation(v, 0, 0);
		}

		public static implicit operator Variation(double val)
		{
			return new Variation(val, 0, 0);
		}
	}
}
