/*
 * Holds one temperature-and-moisture case of a material: its fitted constants, stress-strain and
 * fatigue S-N data, laminates and solver results. Temperature and Moisture drive three derived
 * texts: the Display label, the id built by SetId, and the lowercase moisture tag from
 * MoistureToString that the MDATA writer puts in the environment element's moisture attribute.
 * ConvertUnits changes the temperature, the constants and the stress values of both point lists in
 * one pass. Clone gives a copy whose Constants come from the constants' own Clone, while every
 * other reference member still points at the original's objects.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;

namespace QuateRia
{
	/// <summary>
    /// A class to hold a set of material constants for a single temperature
    /// </summary>
   public class MaterialEnvironment : INotifyPropertyChanged , ICloneable
    {
        /// <summary>
        /// Fallback temperature, used both as the initial value and whenever Temperature is set to
        /// 0.
        /// </summary>
        private const double ROOMTEMP = 297.15;

        private double _temp = ROOMTEMP;
        /// <summary>
        /// Built only by SetId, so later changes to Temperature or Moisture do not show in it until
        /// SetId runs again.
        /// </summary>
        private string id;
		public string parentId = "";

		//Enumerators
		//
		public enum MoistureContent { Ambient, Dry, Wet, None };

        public MoistureContent Moisture { get; set; }

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so the lists, arrays, CurrentLaminate,
        /// UnoptimizedConstants and envel stay shared with the original; only Constants is replaced
        /// by the result of its own Clone.
        /// </summary>
        public object Clone() {
			MaterialEnvironment clone = (MaterialEnvironment) this.MemberwiseClone();
			clone.Constants = (MaterialConstants) this.Constants.Clone();
			return clone; 
		}

        public double Temperature
        {
            get { return _temp; }
            // A value of exactly 0 is read as "not set" and becomes ROOMTEMP. Setting 0 stores
            // 297.15, and a conversion that returns 0 does the same.
            set { _temp = (value == 0) ? ROOMTEMP : value; }
        }

        public bool IsChild
        {
            get { return parentId != ""; }
        }
		public MaterialConstants UnoptimizedConstants;
        public MaterialConstants Constants;
        public List<StressStrainPoint> s12e12 { get; set; }
        public List<FatigueDataPoint> FatigueSN { get; set; }        
        public Laminate CurrentLaminate;
        /// <summary>
        /// The sizes match the indexes AddEnvironment reads: errors 0-5 hold initial and final
        /// error pairs for elastic, thermal and fatigue fitting, and status 0-2 holds the matching
        /// iteration counts.
        /// </summary>
        public double[] errors = new double[6];
		public int[] status = new int[3];
		public List<Laminate> Laminates;
		public XmlElement envel;
		public int iterations = 0;

		// Values for optimized fatigue constants.
		public double[] optimizedFatConstants = new double[12];
        public double[] optimizedFatFill = new double[12];
        public double[] optimizedFatWarp = new double[12]; 


        //Events
        //
        public event PropertyChangedEventHandler PropertyChanged;
        public string Display {
            get {
                // The format gets one integer '0' per digit of the rounded temperature, plus one
                // decimal. For 300 this gives "000.0", so the label starts "300.0/"; for 77 it
                // gives "00.0" and "77.0/".
                int intTemp = Convert.ToInt32(this.Temperature);
                int intDigits = intTemp.ToString().Length;
                string fmt = "";
                for (int i = 0; i < intDigits; i++) fmt += "0";
                fmt += ".0";

                string s = this.Temperature.ToString(fmt) + "/";
                switch (this.Moisture) {
                    case MoistureContent.Ambient :
                        s += QuateRia.Properties.Resources.msgAmbient;
                        break;
                    case MoistureContent.Dry :
                        s += QuateRia.Properties.Resources.msgDry;
                        break;
                    case MoistureContent.Wet : 
                        s += QuateRia.Properties.Resources.msgWet;
                        break;
                    case MoistureContent.None:
                        // This assigns rather than appends, so for None the label is only the None
                        // message with no temperature.
                        s = QuateRia.Properties.Resources.msgNone;
                        break;
                }
                return s;
            }
        }

        public void SetId() {
            // Fixed three-digit format, so 300 with Dry gives "300.0-dry" and 77 with Wet gives
            // "077.0-wet".
            id = this.Temperature.ToString("000.0");
            switch (this.Moisture) {
                case MoistureContent.Ambient :
                    id += "-ambient";
                    break;
                case MoistureContent.Dry :
                    id += "-dry";
                    break;
                case MoistureContent.Wet :
                    id += "-wet";
                    break;
                case MoistureContent.None:
                    id += "-none";
                    break;
            }
        }

        public string GetId() {
            return this.id;
        }

		public void SetParentId(string pid) {
			this.parentId = pid;
		}

        //Constructors
        //
        public MaterialEnvironment() {
            // SetId then builds the id from the defaults: temperature 297.15 and Moisture Ambient,
            // the enum's zero value.
            this.Constants = new MaterialConstants();
            this.Laminates = new List<Laminate>();
            this.CurrentLaminate = null;
			this.SetId();
        }

        /// <summary>
        /// Convert the temperature from old to new units
        /// </summary>
        /// <param name="oldunits">Original units</param>
        /// <param name="newunits">New Units</param>
        public void ConvertTemperature(Units oldunits, Units newunits)
        {
            // Skips the conversion call when both unit systems are the same. ConvertUnits below
            // converts unconditionally.
            if(oldunits != newunits)
                this.Temperature = Units.ConvertTemp(oldunits, newunits, Temperature);
        }

       /// <summary>
        /// Convert the data in this environment from oldunits to newunits
        /// </summary>
        /// <param name="oldunits">Original units</param>
        /// <param name="newunits">New Units</param>
       public void ConvertUnits(Units oldunits, Units newunits) {
            Temperature = Units.ConvertTemp(oldunits, newunits, Temperature);
           	// The Display notification is raised only when there are subscribers and the call is
           	// on Program.MainThread, so conversions on other threads change the temperature
           	// without telling bound views.
           	if (PropertyChanged != null && System.Threading.Thread.CurrentThread == Program.MainThread)
               	PropertyChanged(this, new PropertyChangedEventArgs("Display"));
            Constants.ConvertUnits(oldunits, newunits);
            // Only the stress values of the S-N and stress-strain points are converted; strains,
            // lives and other point fields keep their numbers.
            if(s12e12 != null) {
                foreach(StressStrainPoint ssp in s12e12) {
                    ssp.sig = Units.ConvertSEG(oldunits, newunits, ssp.sig);
                }
            }
            if (FatigueSN != null) {
                foreach (FatigueDataPoint dp in FatigueSN) {
                    dp.s = Units.ConvertSEG(oldunits, newunits, dp.s);
                }
            }
        }

		/// <summary>
		/// Convert a string into a MoistureContent Enumerator
		/// </summary>
		/// <param name="moist">A string representing moisture content</param>
		/// <returns>MoistureContent Enumerator</returns>
		public static MoistureContent MoistureFromString(string moist) {
			// Accepts the localized resource text exactly as stored or in lowercase, so both a
			// display label and a lowercase data tag map back to the same value.
			if(moist == QuateRia.Properties.Resources.msgAmbient || moist == QuateRia.Properties.Resources.msgAmbient.ToLower())
				return MoistureContent.Ambient;
			if(moist == QuateRia.Properties.Resources.msgDry || moist == QuateRia.Properties.Resources.msgDry.ToLower())
				return MoistureContent.Dry;
			if(moist == QuateRia.Properties.Resources.msgWet || moist == QuateRia.Properties.Resources.msgWet.ToLower())
				return MoistureContent.Wet;
			// None is matched only by the literal lowercase "none", not by a resource string.
			if(moist == "none")
				return MoistureContent.None;
			// Any unmatched text, including null, falls back to Ambient.
			return MoistureContent.Ambient;
		}

		/// <summary>
		/// Convert a MoistureContent enumerator into the correct data string
		/// </summary>
		/// <param name="moist">MoistureContent Enumerator</param>
		/// <returns>Mdata environment string</returns>
		public static string MoistureToString(MoistureContent moist) {
			// Produces the fixed lowercase tags written into MDATA files. An undefined enum value
			// is written as "ambient", matching the fallback in MoistureFromString.
			switch(moist) {
				case MoistureContent.Ambient :
					return "ambient";
				case MoistureContent.Dry :
					return "dry";
				case MoistureContent.Wet:
					return "wet";
				case MoistureContent.None:
					return "none";
				default:
					return "ambient";
			}
		}
    }
}
