using System;
using System.Text;
using QuateRia.Properties;
using System.Windows.Forms;
using System.IO;

namespace QuateRia
{
    /// <summary>
    /// Helper Class for the WeaveDamagedState
    /// </summary>
    public class WeaveDamageState
    {
        // Weave Fabric
        private Weave Mat;
        // Corresponding Weave Env
        private MaterialEnvironment Env;

        /// <summary>
        /// Damage State
        /// </summary>
        public int State;
        /// <summary>
        /// Index into the Nominal Elements
        /// </summary>
        public int IMtxPock, IFill, IWarp;

        /// <summary>
        /// Composite
        /// </summary>
        public MaterialConstants.Elastic Comp;
        /// <summary>
        /// Matrix Pocket
        /// </summary>
        public MaterialConstants.Elastic MtxPock;
        /// <summary>
        /// Fill
        /// </summary>
        public MaterialConstants.Elastic Fill;
        /// <summary>
        /// Warp
        /// </summary>
        public MaterialConstants.Elastic Warp;
        /// <summary>
        /// Fill Fiber
        /// </summary>
        public MaterialConstants.Elastic FillFbr;
        /// <summary>
        /// Fill Matrix
        /// </summary>
        public MaterialConstants.Elastic FillMtx;
        /// <summary>
        /// Warp Fiber
        /// </summary>
        public MaterialConstants.Elastic WarpFbr;
        /// <summary>
        /// Warp Matrix
        /// </summary>
        public MaterialConstants.Elastic WarpMtx;

        /// <summary>
        /// Composite Vad
        /// </summary>
        public VAD CompD;
        /// <summary>
        /// Fill Vad
        /// </summary>
        public VAD FillD;
        /// <summary>
        /// Warp Vad
        /// </summary>
        public VAD WarpD;

        /// <summary>
        /// Weave Damage State
        /// </summary>
        /// <param name="mat">Weave Mat</param>
        /// <param name="env">Env</param>
        /// <param name="state">Current State</param>
        /// <param name="imp">MtxPock Index</param>
        /// <param name="ifill">Fill Index</param>
        /// <param name="iwarp">Warp Index</param>
        public WeaveDamageState(Weave mat, MaterialEnvironment env, int state, int imp, int ifill, int iwarp)
        {
            this.Mat = mat;
            this.Env = env;
            this.State = state;

            this.IMtxPock = imp;
            this.IFill = ifill;
            this.IWarp = iwarp;

            this.Comp = new MaterialConstants.Elastic();
            this.MtxPock = new MaterialConstants.Elastic();
            this.Fill = new MaterialConstants.Elastic();
            this.Warp = new MaterialConstants.Elastic();

            this.FillFbr = new MaterialConstants.Elastic();
            this.FillMtx = new MaterialConstants.Elastic();
            this.WarpFbr = new MaterialConstants.Elastic();
            this.WarpMtx = new MaterialConstants.Elastic();

            this.CompD = new VAD(4);
            this.FillD = new VAD(2);
            this.WarpD = new VAD(2);



        }

        /// <summary>
        /// Calculates the damaged properties of the weave
        /// </summary>
        /// <param name="isFatigue">Fatigue run</param>
        /// <param name="userTempPath">Temporary Path</param>
        /// <returns>Status flag of the solver</returns>
        public int Calculate(bool isFatigue, string userTempPath)
        {
            // Sends the weave's volume fractions and the environment's fiber and matrix nominal
            // values to the native solver. It then copies the eight returned 12-value sets into
            // the Elastic objects.
            int intg, statusflag;
            double[] bvf;
            double TowFVF;
            double[] FbrProps, MtxProps, LamProps;
            double FbrDeg, MtxDeg;
            double[] CompP, MtxPockP, FillP, WarpP, FillFbrP, FillMtxP, WarpFbrP, WarpMtxP;

            bvf = this.Mat.GetBVF();
            TowFVF = this.Mat.TowFVF;

            FbrProps = this.Env.Constants.Fiber.GetNominal();
            MtxProps = this.Env.Constants.Matrix.GetNominal();
            LamProps = this.Env.Constants.Lamina.GetNominal();
            FbrDeg = this.Mat.FbrDeg;
            MtxDeg = this.Mat.MtxDeg;

            intg = 0;
            statusflag = 0;

            // Each output array must hold 12 values, because SetNominal reads 12 from each.
            CompP = new double[12];
            MtxPockP = new double[12];
            FillP = new double[12];
            WarpP = new double[12];
            FillFbrP = new double[12];
            FillMtxP = new double[12];
            WarpFbrP = new double[12];
            WarpMtxP = new double[12];

            // intg = 1 tells the solver this is a fatigue run.
            if (isFatigue) intg = 1;

            int nHarness = this.Mat.NHarness;

            // Strings go to the native call as StringBuilder buffers with a capacity of 512
            // characters.
            StringBuilder currentAbqVersion = new System.Text.StringBuilder(512);
            currentAbqVersion.Append(Properties.Settings.Default.currentAbqVersion);

            StringBuilder currentTempPath = new System.Text.StringBuilder(512);
            currentTempPath.Append(userTempPath);

            StringBuilder currentSharedPath = new System.Text.StringBuilder(512);
            currentSharedPath.Append(Path.Combine(frmMain.GetInstallDirectory(), "bin"));

            EvnoliaConfig conf = new EvnoliaConfig();
            // The value is copied to a local because a ref argument needs a variable, not a
            // property.
            int tmpCellType = conf.CellType;
            // External Call 
            Solver.WEAVE_DAMAGE_STATE(ref this.IMtxPock, ref this.IFill, ref this.IWarp, ref nHarness,
                bvf, ref TowFVF, FbrProps, MtxProps, ref FbrDeg, ref MtxDeg,
                CompP, MtxPockP, FillP, WarpP, FillFbrP, FillMtxP, WarpFbrP, WarpMtxP,
                this.CompD.data, this.FillD.data, this.WarpD.data, ref intg, currentAbqVersion, currentTempPath, currentSharedPath, ref statusflag, ref tmpCellType);
            

            // On a non-zero status the Elastic objects keep their previous values. The VAD buffers
            // hold whatever the solver wrote.
            if (statusflag != 0)
            {
                return statusflag;
            }
            // Set the values
            this.Comp.SetNominal(CompP, false);
            // Passing false keeps the existing Min and Max. The objects use Ortho, so no law rewrites
            // these values.
            this.MtxPock.SetNominal(MtxPockP, false);
            this.Fill.SetNominal(FillP, false);
            this.Warp.SetNominal(WarpP, false);
            this.FillFbr.SetNominal(FillFbrP, false);
            this.FillMtx.SetNominal(FillMtxP, false);
            this.WarpFbr.SetNominal(WarpFbrP, false);
            this.WarpMtx.SetNominal(WarpMtxP, false);

            if (isFatigue)
            {
                // This runs after the values are copied, so anything it writes into the arrays
                // does not reach the Elastic objects. State is passed by ref and may be updated.
                Solver.FAT_DCMP_PROPS(CompP, MtxPockP, FillP, WarpP, FillFbrP, FillMtxP, WarpFbrP, WarpMtxP, this.CompD.data, this.FillD.data, this.WarpD.data, ref this.State);
            }
            return statusflag;

        }
    }

}
