using System;
using System.IO;
using System.Xml;

namespace QuateRia
{
	/// <summary>
	/// Preferences are stored as integer "value" attributes on child elements of
	/// MaterialManager/Settings in a per-user XML file. Every read or write failure falls back to a
	/// default, so callers never see an exception from here.
	/// </summary>
	class EvnoliaConfig
	{
		public EvnoliaConfig()
		{
			Load();
		}
		public const string NAME = "matmanconfig.xml";
		const string ELROOT = "MaterialManager";
		const string ELSET = "Settings";
		//
		const string ELUNITS = "Units";
		const string OPTMSG = "OptimizeMessage";
		const string CELLTYPE = "UnitCellType";
		//
		string config_path;
		XmlDocument config;

		/// <summary>
		/// Load the configuration file if it exists -- else create one
		/// </summary>
		void Load()
		{
			// find the path to the user's application data (we'll store the config file there)
			var names = new string[] { "APPDATA" };
			config_path = string.Empty;
			foreach (var idname in names)
			{
				config_path = System.Environment.GetEnvironmentVariable(idname);
				if (!string.IsNullOrEmpty(config_path)) break;	// this name was in the environment
			}
			// Without APPDATA the document stays null, so every getter returns its default and
			// every setter is ignored.
			if (string.IsNullOrEmpty(config_path)) { config = null; return; }

			config_path = Path.Combine(config_path, "Autodesk");
			// The folder name includes the major version, so each major version keeps its own
			// settings file.
			config_path = Path.Combine(config_path, "Evnolia PFA " + Program.MajorVersion);	// isolate our GUI version from other GUI versions
			if (!Directory.Exists(config_path)) Directory.CreateDirectory(config_path);
			config_path = Path.Combine(config_path, NAME);

			// A missing file is first written with defaults and then read back, so first run and
			// later runs share the same load path.
			if (!File.Exists(config_path)) Create();
			try
			{
				config = new XmlDocument();
				config.Load(config_path);
			}
			catch
			{
				// A file that cannot be parsed leaves config null. Nothing writes over it, so the
				// bad file stays on disk and defaults are used.
				config = null;
			}
		}

		/// <summary>
		/// Create a new configuration file
		/// </summary>
		void Create()
		{
			// declaration
			var xml = new XmlDocument();
			xml.AppendChild(xml.CreateXmlDeclaration("1.0", "UTF-8", "yes"));

			// root element
			xml.AppendChild(xml.CreateElement(ELROOT));

			// settings
			var settings = xml.CreateElement(ELSET);
			xml.DocumentElement.AppendChild(settings);
			// now add some content
			//
			var units = xml.CreateElement(ELUNITS);
			var attr = xml.CreateAttribute("value"); attr.Value = "1"; units.Attributes.Append(attr);
			settings.AppendChild(units);
			//
			var msg = xml.CreateElement(OPTMSG);
			attr = xml.CreateAttribute("value"); attr.Value = "1"; msg.Attributes.Append(attr);
			settings.AppendChild(msg);
			//
			var cell_type = xml.CreateElement(CELLTYPE);
			attr = xml.CreateAttribute("value"); attr.Value = "1"; cell_type.Attributes.Append(attr);
			settings.AppendChild(cell_type);

			// write it all out
			xml.Save(config_path);
		}

		// an abstraction to find a settings element
		XmlElement SettingsElem(string name)
		{
			if (config == null) return null;
			// get the settings node
			XmlElement settings;
			try
			{
				// This path is written out by hand and must match ELSET.
				settings = config.DocumentElement.SelectSingleNode("./Settings") as XmlElement;
			}
			catch
			{
				settings = null;
			}
			if (settings == null) return null;
			// get the element node
			try
			{
				// The name goes straight into the XPath, so it must be a plain element name.
				return settings.SelectSingleNode("./" + name) as XmlElement;
			}
			catch
			{
				return null;
			}

		}

		// another abstraction to read integral settings
		int GetSetting(string name, int default_val)
		{
			var elem = SettingsElem(name);
			if (elem == null) return default_val;
			try
			{
				// A missing attribute or text that is not an integer both give the default.
				return int.Parse(elem.Attributes["value"].Value);
			}
			catch
			{
				return default_val;
			}
		}

		void SetSetting(string name, int value)
		{
			var elem = SettingsElem(name);
			// A setting whose element is absent from the file is dropped. Only elements that
			// already exist, such as those written by Create, can be changed.
			if (elem == null) return;
			try
			{
				elem.Attributes["value"].Value = value.ToString();
				// The whole document is saved on every assignment.
				config.Save(config_path);
			}
			catch
			{
				// just eat it
			}
		}

		/// <summary>
		/// Get/Set the unit system currently in use
		/// </summary>
		public int UnitSet
		{
			get { return GetSetting(ELUNITS, Units.units[0].IUnit); }
			set { SetSetting(ELUNITS, value); }
		}

		public int CellType
		{
			get { return GetSetting(CELLTYPE, 1); }
			set { SetSetting(CELLTYPE, value); }
		}

		/// <summary>
		/// Get/Set the value for the optimize message setting
		/// </summary>
		public bool ShowOptimizeMessage
		{
			// Any stored value other than 1 reads as false.
			get { return GetSetting(OPTMSG, 1) == 1; }
			set
			{
				var boolValue = value ? 1 : 0;
				SetSetting(OPTMSG, boolValue);
			}
		}
	}
}
