/*
 * Keeps a material list in HPFAMatDB.xml inside a given folder, one Material element per material
 * with a numeric id and a name attribute. WriteNewFile only creates a file holding the empty root
 * element. AppendMaterialInFile first runs BuildMatDBXml, which copies the existing file to a .bak
 * backup and adds each subfolder name not yet listed. It then adds the requested name if that name
 * is absent. New ids continue from the highest id found, so an empty list hands out 9001 first.
 * BuildMatDBXml shows failures in a message box instead of throwing them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace QuateRia
{
    class EvnoliaMCT_MatDB
    {
		private const string FILENAME = "HPFAMatDB.xml";
		public static bool WriteNewFile(string path)
        {
            // An existing file is left untouched and still counts as success, so true means the
            // file is present, not that it was written here.
            if (File.Exists(Path.Combine(path, FILENAME)))
                return true;
            try
            {
                StreamWriter sw = new StreamWriter(path + "\\" + FILENAME);
                WriteFileStructure(sw);
                sw.Close();
				return true;
            }
            catch 
            {
				// Any failure while creating or writing the file is swallowed and reported only as
				// false.
				return false;
            }
        }

        /// <summary>
        /// The declaration and an empty HPFAMatDB root give later XmlDocument loads a root to
        /// append Material elements to.
        /// </summary>
        private static void WriteFileStructure(TextWriter tw)
        {
            tw.WriteLine(@"<?xml version=""1.0"" encoding=""utf-8"" ?>");
            tw.WriteLine(@"<HPFAMatDB>");
            tw.WriteLine(@"</HPFAMatDB>");
        }

        private static void BuildMatDBXml(string path)
        {
            DirectoryInfo dir = new DirectoryInfo(path);
			string matdbfile = Path.Combine(dir.FullName, FILENAME);
            try
            {
                if (dir != null)
                {
                    // Ids start above this floor: with existing ids 9001 and 9004, maxID becomes
                    // 9004 and the next new material gets 9005.
                    int maxID = 9000;
                    XmlDocument xdoc = new XmlDocument();
                    XmlNode root; // HPFAMatDB main tag
                    if (File.Exists(matdbfile))
                    { 						
						// Any older backup is deleted first, so the .bak file holds only the state
						// from before the latest rebuild.
						string backupfile = matdbfile + ".bak";
                        if (File.Exists(backupfile))
                        {
                            File.Delete(backupfile);
                        }
                        File.Copy(matdbfile, backupfile);
						
                        xdoc.Load(matdbfile);
                        // GetElementsByTagName finds Material elements at any depth, while the
                        // name check below looks only at the root's direct children.
                        XmlNodeList list = xdoc.GetElementsByTagName("Material");
                        if (list != null)
                        {
                            foreach (XmlNode node in list)
                            {
                                try
                                {
                                    // An element whose id is missing or not numeric is skipped by
                                    // the empty catch and leaves maxID unchanged.
                                    int idValue = Convert.ToInt32(node.Attributes["id"].Value);
                                    maxID = Math.Max(maxID, idValue);
                                }
                                catch { }
                            }
                        }                      
                    }
                    else // does not exists, create new one
                    {
                        xdoc.LoadXml("<HPFAMatDB />");
                        // The declaration goes in front of the root so the saved file starts with
                        // it.
                        xdoc.InsertBefore(xdoc.CreateXmlDeclaration("1.0", null, null), xdoc.DocumentElement); // need to write '<?xml version="1.0" encoding="utf-8" ?>'
                    }

                    root = xdoc.DocumentElement;
                    // Each direct subfolder name is treated as a material, and names are compared
                    // case-insensitively, so a folder "Steel" matches an entry "steel".
                    foreach (DirectoryInfo subDir in dir.GetDirectories())
                    {

                        bool found = false;
                        XmlNodeList list = root.ChildNodes;
                        if (list != null)
                        {
                            foreach (XmlNode node in list)
                            {
                                try
                                {
                                    if (node.Attributes["name"].Value.ToLower() == subDir.Name.ToLower())
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                catch { }
                            }
                        }
                        if (!found)
                        {
                            XmlNode node = xdoc.CreateNode(XmlNodeType.Element, "Material", null);
                            XmlAttribute attr = xdoc.CreateAttribute("id");
                            // Pre-increment makes each folder added in one run take the next
                            // number, for example 9001, then 9002, then 9003.
                            attr.Value = (++maxID).ToString();
							node.Attributes.Append(attr);
                            attr = xdoc.CreateAttribute("name");
                            attr.Value = subDir.Name;
                            node.Attributes.Append(attr);
                            xdoc.DocumentElement.AppendChild(node);
                        }
                    }
                    // The file is saved even when no folder was added.
                    xdoc.Save(matdbfile);
                }
            }
            catch (Exception ex)
            {
                // The message includes the file path and the exception text, and nothing is
                // rethrown, so callers carry on.
                System.Windows.Forms.MessageBox.Show(string.Format(Properties.Resources.errorUpdatingXML, matdbfile + "\n" + ex.ToString()));
            }
        }

		/// <summary>
		/// Returns false only if the file still does not exist after the rebuild, and true whether
		/// the name was added or was already there.
		/// </summary>
		public static bool AppendMaterialInFile(string path, string materialName)
        {
            // The rebuild runs first, so subfolder materials get their ids before the requested
            // name does.
            BuildMatDBXml(path);
            if (!File.Exists(Path.Combine(path, FILENAME)))
                return false;

            string xml = File.ReadAllText(path + "\\" + FILENAME);
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml(xml);
            XmlNode root = xdoc.SelectSingleNode("HPFAMatDB");

            bool found = false;
            // As in BuildMatDBXml, the first id handed out is 9001.
            int maxID = 9000;
            // Unlike BuildMatDBXml, this name comparison is case-sensitive, and the scan stops at
            // the first match.
            foreach (XmlNode node in root.ChildNodes)
            {
                try
                {
                    int idValue = Convert.ToInt32(node.Attributes["id"].Value);
                    if (idValue > maxID)
                        maxID = idValue;
                }
                catch { }
                if (node.Attributes["name"].Value == materialName)
                {
                    found = true;
                    break;
                }
            }
            // A new entry gets the highest id seen plus one, so if the highest id is 9003 the new
            // entry gets 9004.
            if (!found)
            {
                XmlNode node = xdoc.CreateNode(XmlNodeType.Element, "Material", null);
                XmlAttribute attr = xdoc.CreateAttribute("id");
                attr.Value = (++maxID).ToString();
                XmlAttribute name = xdoc.CreateAttribute("name");
                name.Value = materialName;
                node.Attributes.Append(attr);
                node.Attributes.Append(name);
                root.AppendChild(node);
            }
            xdoc.Save(Path.Combine(path, FILENAME));
            return true;
        }
    }
}
