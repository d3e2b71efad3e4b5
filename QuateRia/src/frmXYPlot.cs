/*
 * Plots a set of (x, y) values as small circles in a panel on a fixed-size window, and shows the
 * first and last values as labels beside the axes. Either constructor runs InitializeComponent and
 * then SetPoints. SetPoints stores the raw lists and calls GetPoints, which turns them into pixel
 * positions using the panel's client size at that moment. The pnlChart_Paint handler draws those
 * cached positions and moves the four value labels next to the first and last points.
 * Stress-strain data is plotted with strain across and stress upward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuateRia
{
    public class frmXYPlot : Form
    {
        /// <summary>
        /// Raw values set by SetPoints and kept so the paint handler can label the first and last
        /// entries.
        /// </summary>
        List<double> _X;
        List<double> _Y;

        private IContainer components = null;
        private Panel pnlChart;
        private Label lblX1;
        private Label lblX0;
        private Label lblY0;
        private Label lblY1;
        private Label lblYAxisTitle;
        private Label lblXAxisTitle;

        public frmXYPlot(List<StressStrainPoint> pts)
        {
            InitializeComponent();
            SetPoints(pts);
        }

        public frmXYPlot(List<double> X, List<double> Y)
        {
            InitializeComponent();
            SetPoints(X, Y);
        }

        public void SetTitles(string xtitle, string ytitle)
        {
            lblXAxisTitle.Text = xtitle;
            lblYAxisTitle.Text = ytitle;
        }

        /// <summary>
        /// Strain (eps) becomes the x value and stress (sig) the y value, in input order.
        /// </summary>
        public void SetPoints(List<StressStrainPoint> pts)
        {
            List<double> X = new List<double>();
            List<double> Y = new List<double>();
            foreach (var p in pts)
            {
                X.Add(p.eps);
                Y.Add(p.sig);
            }
            SetPoints(X, Y);
        }

        /// <summary>
        /// Pixel positions are computed here from the panel size at call time and are only read by
        /// the paint handler, not recomputed there. Y must have at least as many entries as X,
        /// because GetPoints indexes both by X.Count.
        /// </summary>
        public void SetPoints(List<double> X, List<double> Y)
        {
            Rectangle rc = pnlChart.ClientRectangle;
            this._X = X;
            this._Y = Y;
            this._points = GetPoints(X, Y, rc.Right - rc.Left, rc.Bottom - rc.Top);
            return;
        }

        private void frmXYPlot_Load(object sender, EventArgs e)
        {
            // Locks the window at its designed size, so the panel keeps the size the cached pixel
            // positions were computed for.
            MinimumSize = MaximumSize = this.Size;
            this.Icon = QuateRia.Properties.Resources.ACMPAN_2014;
            return;
        }

        /// <summary>
        /// Padded axis limits as {min, max}, overwritten by each GetPoints call.
        /// </summary>
        private double[] _xRange = null;
        private double[] _yRange = null;

        /// <summary>
        /// Finds each axis's min and max, widens that span by 10% on each side, then maps every
        /// value linearly into the pixel range, measuring y from the top so larger values sit
        /// higher. Example: X from 0 to 10 pads to -1..11, so on a 240-pixel-wide panel X=0 lands
        /// at 240 * 1/12 = 20.
        /// </summary>
        private List<Point> GetPoints(List<double> X, List<double> Y, int xScreenRange, int yScreenRange)
        {
            _xRange = new double[2] { double.MaxValue, double.MinValue };
            _yRange = new double[2] { double.MaxValue, double.MinValue };

            List<Point> marks = new List<Point>(X.Count);
            for (int i = 0; i < X.Count; i++)
            {
                if (X[i] < _xRange[0]) _xRange[0] = X[i];
                if (X[i] > _xRange[1]) _xRange[1] = X[i];
                if (Y[i] < _yRange[0]) _yRange[0] = Y[i];
                if (Y[i] > _yRange[1]) _yRange[1] = Y[i];
            }

            double dxRange;
            double dyRange;

            dxRange = _xRange[1] - _xRange[0];
            dyRange = _yRange[1] - _yRange[0];

            _xRange[0] = _xRange[0] - dxRange * 0.1;
            _xRange[1] = _xRange[1] + dxRange * 0.1;
            _yRange[0] = _yRange[0] - dyRange * 0.1;
            _yRange[1] = _yRange[1] + dyRange * 0.1;
            
            // All values on an axis being equal gives a zero span, which the 10% padding leaves at
            // zero; widening by 1 on each side keeps the divisions below from dividing by zero.
            if(_xRange[0] == _xRange[1])
            {
                _xRange[0]--;
                _xRange[1]++;
            }

            if (_yRange[0] == _yRange[1])
            {
                _yRange[0]--;
                _yRange[1]++;
            }

            dxRange = _xRange[1] - _xRange[0];
            dyRange = _yRange[1] - _yRange[0];

            for (int i = 0; i < X.Count; i++)
            {
                double xScreen = (X[i] - _xRange[0]) / dxRange;
                double yScreen = (_yRange[1] - Y[i]) / dyRange;
                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // value.
                int xpos = Convert.ToInt32(xScreenRange * xScreen);
                int ypos = Convert.ToInt32(yScreenRange * yScreen);
                marks.Add(new Point(xpos, ypos));
            }
            return marks;
        }

        List<Point> _points = new List<Point>();

        private void pnlChart_Paint(object sender, PaintEventArgs e)
        {
            // An empty list draws and labels nothing, which also keeps the index reads of the
            // first and last entries below in range.
            if (_points == null || _points.Count == 0)
                return;

            Pen pen = new Pen(Color.Black, 1.5f);

            Graphics grp = e.Graphics;
            grp.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            for (int i = 0; i < _points.Count; i++)
            {
                // Each point is the top-left corner of a 3 by 3 pixel circle.
                grp.DrawEllipse(pen, new Rectangle(_points[i].X, _points[i].Y, 3, 3 ));
            }
            pen.Dispose();

            lblX0.Text = TextBoxSD.FormatDouble(this._X[0]);
            lblX1.Text = TextBoxSD.FormatDouble(this._X[this._X.Count-1]);
            lblY0.Text = TextBoxSD.FormatDouble(this._Y[0]);
            lblY1.Text = TextBoxSD.FormatDouble(this._Y[this._Y.Count - 1]);

            // Point coordinates are relative to the panel, so the panel's position on the form is
            // added to place the labels on the form.
            int loff = pnlChart.Location.Y;

            lblY0.Location = new Point(pnlChart.Location.X - lblY0.Size.Width, loff + _points[0].Y);
            lblY1.Location = new Point(pnlChart.Location.X - lblY1.Size.Width, loff + _points[_points.Count - 1].Y);

            loff = pnlChart.Location.X;

            lblX0.Location = new Point(loff + _points[0].X, this.lblX0.Location.Y);
            lblX1.Location = new Point(loff + _points[_points.Count - 1].X, this.lblX1.Location.Y);
            return;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmXYPlot));
            this.pnlChart = new Panel();
            this.lblY0 = new Label();
            this.lblY1 = new Label();
            this.lblX0 = new Label();
            this.lblX1 = new Label();
            this.lblYAxisTitle = new Label();
            this.lblXAxisTitle = new Label();
            this.SuspendLayout();
            // 
            // pnlChart
            // 
            resources.ApplyResources(this.pnlChart, "pnlChart");
            this.pnlChart.BackColor = SystemColors.Window;
            this.pnlChart.BorderStyle = BorderStyle.FixedSingle;
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Paint += new PaintEventHandler(this.pnlChart_Paint);
            // 
            // lblY0
            // 
            resources.ApplyResources(this.lblY0, "lblY0");
            this.lblY0.Name = "lblY0";
            // 
            // lblY1
            // 
            resources.ApplyResources(this.lblY1, "lblY1");
            this.lblY1.Name = "lblY1";
            // 
            // lblX0
            // 
            resources.ApplyResources(this.lblX0, "lblX0");
            this.lblX0.Name = "lblX0";
            // 
            // lblX1
            // 
            resources.ApplyResources(this.lblX1, "lblX1");
            this.lblX1.Name = "lblX1";
            // 
            // lblYAxisTitle
            // 
            resources.ApplyResources(this.lblYAxisTitle, "lblYAxisTitle");
            this.lblYAxisTitle.Name = "lblYAxisTitle";
            // 
            // lblXAxisTitle
            // 
            resources.ApplyResources(this.lblXAxisTitle, "lblXAxisTitle");
            this.lblXAxisTitle.Name = "lblXAxisTitle";
            // 
            // frmXYPlot
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblXAxisTitle);
            this.Controls.Add(this.lblYAxisTitle);
            this.Controls.Add(this.lblX1);
            this.Controls.Add(this.lblY1);
            this.Controls.Add(this.lblX0);
            this.Controls.Add(this.lblY0);
            this.Controls.Add(this.pnlChart);
            this.Name = "frmXYPlot";
            this.Load += new EventHandler(this.frmXYPlot_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// One sample pairing stress (sig) with strain (eps); the constructor takes stress first.
    /// </summary>
    public class StressStrainPoint
    {
        public double sig;
        public double eps;
        public StressStrainPoint(double sig, double eps)
        {
            this.sig = sig;
            this.eps = eps;
        }
    }
}
