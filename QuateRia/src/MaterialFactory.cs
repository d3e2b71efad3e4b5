/*
 * Loads an MDATA XML file and builds a Uni or Weave material from it, choosing by the
 * composite/ncons value: 2 gives Uni and 3 gives Weave. GetMaterial wraps the read between
 * Program.CheckDecimalSeparator and Program.RevertCulture. ReadMdata checks the MCT root, its
 * version against a fixed list, and the ncons node before choosing the class. It also sets the
 * static IsMaterialSolved flag, so the flag describes the most recently read file. FindNode is a
 * separate depth-first search by element name.
 */
using System;
using System.Xml;

namespace QuateRia
{
	public class MaterialFactory
	{
		/// <summary>
		/// Static, so it is shared by all callers and overwritten by every ReadMdata call.
		/// </summary>
		private static bool _isMaterialSolved = false;
		
		public static bool IsMaterialSolved {
			get { return _isMaterialSolved; } 
			set { _isMaterialSolved = value; }
		}

 		public static Material GetMaterial(string fileName)
		{
			// The culture is reverted in finally, so it is restored whether the read succeeds or
			// throws.
			try {
				Program.CheckDecimalSeparator();
				return ReadMdata(fileName);
			} finally {
				Program.RevertCulture();
			}
		}

		/// <summary>
		/// Searches depth-first in document order, checking each node before its children, and
		/// returns the first element whose Name matches exactly. It returns null for an empty list
		/// or when nothing matches.
		/// </summary>
		public static XmlNode FindNode(XmlNodeList list, string nodeName) {
			if(list.Count > 0) {
				foreach(XmlNode node in list) {
					if(node.Name.Equals(nodeName))
						return node;
					if(node.HasChildNodes) {
						XmlNode childNode = FindNode(node.ChildNodes, nodeName);
						if(childNode != null)
							return childNode;
					}
				}
			}
			return null;
		}

		private static Material ReadMdata(string fileName)
		{	
			//Before this call IsMaterialsolved will return true even if the file is a non-solved type
			MaterialFactory.IsMaterialSolved = false;
			
			XmlDocument doc = new XmlDocument();
			
			doc.Load(fileName);
			XmlNode mctNode = doc.SelectSingleNode("MCT");
			
			double version;
			
			try{
				// A missing root or missing version attribute throws inside the try and leaves
				// version at 0. Unparsable text does the same.
				version = Convert.ToDouble(mctNode.Attributes["version"].Value);
			}catch{
				 version = 0;
			}

			// && binds tighter than ||, so a missing type attribute is rejected only when the
			// version is below 6.0. A null root always fails here because version is 0.
			if(mctNode == null || mctNode.Attributes["type"] == null && version < 6.0) {
				throw new ApplicationException(String.Format(QuateRia.Properties.Resources.errorInvalidMaterialXML, "'MCT'", "'type'"));
			}
			// Only these exact versions are accepted. For example, 5.7 passes and 5.6 throws with
			// the version in the message.
			if(version != 3.0 && version != 3.5  && version != 4.5 && version != 5.0 && version != 5.5 && version != 5.7 && version != 6.00)
				throw new ApplicationException(string.Format(QuateRia.Properties.Resources.errorUnsupportedMdata, version.ToString()));

			XmlNodeList tempNodes  = mctNode.SelectNodes("//temperature");
			if(tempNodes == null) {
				throw new ApplicationException(String.Format(QuateRia.Properties.Resources.errorTempMissingInMdata
					,fileName, "'temperature'"));
			}
			// The path is relative to MCT, so ncons must be a child of the composite element
			// directly under the root.
			XmlNode nconsNode = mctNode.SelectSingleNode("composite/ncons");
			if(nconsNode == null || nconsNode.Attributes["value"] == null) {
				throw new ApplicationException(String.Format(QuateRia.Properties.Resources.erorrNconsMissingInMdata
					,fileName, "'ncons'"));
			}
			
			int ncons = 0;

			// If the environment node is from a solved file it will contain an element called solver.
			if(mctNode.SelectSingleNode("environment/solver") != null)
				MaterialFactory.IsMaterialSolved = true;
			
			// Text that does not parse as an integer and integers other than 2 or 3 both clear
			// IsMaterialSolved before throwing. A failed read therefore never leaves the flag set.
			if(int.TryParse(nconsNode.Attributes["value"].Value, out ncons)) {
				switch(ncons) {
					case 2 : {
						return new Uni(mctNode);
					}
					case 3 : {
						return new Weave(mctNode);
					}
					default:{
						MaterialFactory.IsMaterialSolved = false;
						throw new ApplicationException(String.Format(QuateRia.Properties.Resources.errorUnknownNconsInMdata, ncons.ToString()));
					}
				}
			} else {
				MaterialFactory.IsMaterialSolved = false;
				throw new ApplicationException(String.Format(QuateRia.Properties.Resources.errorUnknownNconsInMdata, nconsNode.Attributes["value"].Value));
			}
		}//End of ReadMdata
	}//End of MaterialFactory
}//End of QuateRia
