/*
 * Static state shared by every frmMain instance: an empty list plus flags that start with
 * optimization on and the other two off.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime;


namespace QuateRia
{
    public partial class frmMain : Form
    {
         private static List<string> _abaqusversions = new List<string>();
        private static bool _isOptimized = true;
        private static bool _isFileOpened = false;
        private static bool _isVersionConverted = false;

    }
}
