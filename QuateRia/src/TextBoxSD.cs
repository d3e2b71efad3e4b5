using System;
using System.Windows.Forms;

namespace QuateRia
{
	/// <summary>
	/// A text box for displaying scientific data
	/// </summary>
	public class TextBoxSD : TextBox
	{
		public const string SCIENTIFIC_NOTATION = "0.000E+00";
		delegate void Formatter(object o, ConvertEventArgs e);

		/// <summary>
		/// This is set by SetText and cleared only when a new binding is added. While it is true and
		/// the box still shows the set value, ParseText leaves a bound Variation alone instead of
		/// rebuilding it from the rounded display text; typed text is parsed.
		/// </summary>
		bool TextSet = false;	// prevents binding from parsing valid output

		public TextBoxSD() { Text = "0.0"; }

		/// <summary>
		/// Clear all bindings and textbox inputs
		/// </summary>
		public void ClearBindings()
		{
			DropBindings(DataBindings);
			Follow(null);
			Text = string.Empty;
		}

		void AddBinding(Binding b)
		{
			b.Parse += ParseText;
			DropBindings(DataBindings);
			DataBindings.Add(b);
			TextSet = false;
			Follow(b);
		}

		System.ComponentModel.INotifyPropertyChanged followed;
		System.ComponentModel.PropertyChangedEventHandler follow;

		/// <summary>
		/// Mono's bindings do not follow PropertyChanged, so a value set in code (a tied constant, a
		/// conversion) would not reach the box; the bound property is read again when it changes.
		/// </summary>
		void Follow(Binding b)
		{
			if (followed != null) followed.PropertyChanged -= follow;
			followed = b == null ? null : b.DataSource as System.ComponentModel.INotifyPropertyChanged;
			if (followed == null) return;
			follow = (s, e) => { if (e.PropertyName == b.BindingMemberInfo.BindingField) b.ReadValue(); };
			followed.PropertyChanged += follow;
		}

		/// <summary>
		/// Mono leaves a removed binding hooked to its control's Validating and TextChanged events, so
		/// it would go on writing the control's text into its old source (e.g. the previous environment's
		/// constants). Silence it both ways before it is removed; on Windows this changes nothing.
		/// </summary>
		internal static void DropBindings(ControlBindingsCollection bindings)
		{
			foreach (Binding old in bindings)
			{
				old.DataSourceUpdateMode = DataSourceUpdateMode.Never;
				old.ControlUpdateMode = ControlUpdateMode.Never;
			}
			bindings.Clear();
		}

		public void AddBinding(string propertyName, object dataSource, string dataMember)
		{
			AddBinding(new Binding(propertyName, dataSource, dataMember));
		}

		/// <summary>
		/// Manual control over the text property (format a double in scientific notation and spit it out)
		/// </summary>
		public override string Text
		{
			get { return base.Text; }
			set
			{
				try
				{
					// Numeric strings are re-rendered through FormatDouble, and anything else is
					// shown as given. The parse uses the current thread culture.
					var val = Convert.ToDouble(value);
					base.Text = FormatDouble(val);
				}
				catch
				{
					base.Text = value;
				}
			}
		}
		
		/// <summary>
		/// Manually format the number 
		/// </summary>
		public void SetText(double val)
		{
			// capture the assignment
			TextSet = true;
			Text = FormatDouble(val);
		}

		public void SetText(Variation val)
		{
			SetText(val.Value);
			// The bound property is read back, as its getter gives it (C1 and C2 make a positive
			// value negative), so ParseText finds the box still showing it.
			foreach (Binding b in DataBindings) b.ReadValue();
		}

		/// <summary>
		/// Convert the specified value to a string, the exact way we want to
		/// </summary>
		internal static string FormatDouble(double val)
		{
			var mag = Math.Abs(val);
			if (mag >= 10000)
				return val.ToString(SCIENTIFIC_NOTATION, Program.MainThread.CurrentCulture);
			else if (mag >= 1000) return val.ToString("0000", Program.MainThread.CurrentCulture);
			else if (mag >= 100) return val.ToString("000.0", Program.MainThread.CurrentCulture);
			else if (mag >= 10) return val.ToString("00.00", Program.MainThread.CurrentCulture);
			else if (mag == 0) return val.ToString("0.0", Program.MainThread.CurrentCulture);
			else if (mag < 1)
			{
				if (mag >= 0.1)
					return val.ToString("0.000", Program.MainThread.CurrentCulture);
				else
					return val.ToString(SCIENTIFIC_NOTATION, Program.MainThread.CurrentCulture);
			}
			else
				return val.ToString("0.000", Program.MainThread.CurrentCulture);
		}

		void DoubleFormat(object sender, ConvertEventArgs e)
		{
			double textInput;
			// the trick here is that we want to format the double and absolutely no other string
			try
			{
				// This reads the box's own Text rather than e.Value and always drops the sign.
				// Text that cannot be parsed shows as 0.0.
				textInput = Math.Abs(Convert.ToDouble(Text));
			}
			catch
			{
				textInput = 0.0;
			}
			
			e.Value = FormatDouble(textInput);
		}

		void NegativeDoubleFormat(object sender, ConvertEventArgs e)
		{
			double textInput;
			// the trick here is that we want to format the double and absolutely no other string
			try
			{
				// The sign is always forced negative, and text that cannot be parsed gives 0.0.
				textInput = -Math.Abs(Convert.ToDouble(Text));
			}
			catch
			{
				textInput = 0.0;
			}
			e.Value = FormatDouble(textInput);
		}

		/// <summary>
		/// Do custom parsing to ensure that title block strings match the double data (because of weird localization snafus)
		/// </summary>
		void ParseText(object sender, ConvertEventArgs e)
		{
			if (e.DesiredType == typeof(Variation))
			{
				var binding = (Binding)sender;
				var control = binding.Control as TextBoxSD;
				var shown = (Variation)binding.DataSource.GetType().GetProperty(binding.BindingMemberInfo.BindingField).GetValue(binding.DataSource, null);
				if (control.TextSet && (string)e.Value == FormatDouble(shown.Value))
				{
					// The text box still shows the bound Variation, which is handed back as it is (a
					// string left here fails the conversion under Mono, and the box its validation).
					e.Value = shown;
				}
				else
				{
					// just set the value... 
					e.Value = (Variation)(string)e.Value;
				}
			}
			else if (e.DesiredType == typeof(double))
			{
				// a custom "scientific" format is not supported by the converter, so we do it in the textbox
				try
				{
					// If parsing fails, e.Value is left as the original string.
					e.Value = Convert.ToDouble((string)e.Value);
				}
				catch { }
			}
		}
	}
}
