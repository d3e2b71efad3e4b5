/*
 * Runs the native in-situ solver over a material's environments and writes the results. Optimize
 * first resets each environment's result arrays and converts the material to units[0]. It then
 * fits elastic and thermal constants for each environment that is not a child, gives each child
 * the fiber and matrix of its root, and fits fatigue and shear where data exist. Save also works
 * in units[0]: it builds a WeaveXml or UniXml document from the errors, iteration counts and
 * fatigue constants that Optimize left on each environment, then writes it. ErrNum holds the first
 * failure of either call, and GetErrMsg turns it into text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace QuateRia
{
    /// <summary>
    /// Drives the native in-situ solver: fits the fiber and matrix constants of each environment to
    /// the lamina constants, and writes the solved material file. All work is done in units[0].
    /// </summary>
    public class Solver
    {
        #region native
        [DllImport("insitu")]
        public static extern int INSITU_STATUS(ref int iter, ref double rnorm);

        [DllImport("insitu")]
        public static extern int INSITU_KILL();

        [DllImport("insitu")]
        public static extern void WEAVE_DAMAGE_STATE(ref int imp, ref int ifill, ref int iwarp, ref int nharness,
            double[] bvf, ref double towfvf, double[] fbr, double[] mtx, ref double fbrdeg, ref double mtxdeg,
            double[] comp, double[] mtxPock, double[] fill, double[] warp, double[] fillFbr, double[] fillMtx,
            double[] warpFbr, double[] warpMtx, byte[] compD, byte[] fillD, byte[] warpD, ref int intg,
            StringBuilder abqVersion, StringBuilder tempPath, StringBuilder sharedPath, ref int statusflag, ref int cellType);

        [DllImport("insitu")]
        public static extern void FAT_DCMP_PROPS(double[] comp, double[] mtxPock, double[] fill, double[] warp,
            double[] fillFbr, double[] fillMtx, double[] warpFbr, double[] warpMtx,
            byte[] compD, byte[] fillD, byte[] warpD, ref int state);

        /// <summary>
        /// Fit reads fbr and mtx back after this call, so the fitted fiber and matrix values are
        /// expected in those arrays. tol and maxIter bound the fit, and err0, err1 and iters report
        /// its outcome.
        /// </summary>
        [DllImport("insitu")]
        private static extern int INSITU_FIT(int ncons, int kind, int mtxIso, double fvf, double[] bvf,
            double[] fbr, double[] mtx, double[] lam, double tol, int maxIter,
            out double err0, out double err1, out int iters);

        /// <summary>
        /// FitFatigue copies the six values returned in constants into the target array at an
        /// offset of 0 or 6.
        /// </summary>
        [DllImport("insitu")]
        private static extern int INSITU_FATIGUE(int n, double[] s, double[] life, double[] f, double[] r,
            double temp, double[] constants, out double err0, out double err1, out int iters);

        /// <summary>
        /// ShearFit maps a return of 1 to ERR_PREFAIL_LINEAR and any other nonzero return to
        /// ERR_SHEAR; c2mdeg is passed with three entries.
        /// </summary>
        [DllImport("insitu")]
        private static extern int INSITU_SHEAR(int n, double[] sig, double[] eps, out double m, out double b,
            out double thr, double[] c2mdeg);
        #endregion native

        #region fields
        /// <summary>
        /// The iteration limit for full fits; child environments are passed 0 instead, which only
        /// measures the residual.
        /// </summary>
        const int MAX_ITER = 200;
        /// <summary>
        /// An INSITU_FIT return code that becomes ERR_KILLED; any other nonzero code becomes
        /// ERR_FIT.
        /// </summary>
        const int FIT_KILLED = 1;

        /// <summary>
        /// Values stored in ErrNum. GetErrMsg has no case for ERR_KILLED, ERR_FIT or ERR_FATIGUE,
        /// so those codes get the generic optimization-failure message.
        /// </summary>
        const int ERR_KILLED = 1;
        const int ERR_FIT = 2;
        const int ERR_PREFAIL_LINEAR = 3;
        const int ERR_SHEAR = 4;
        const int ERR_FATIGUE = 5;
        const int ERR_DAMAGE_STATE = 6;
        const int ERR_TEMPDIR = 7;
        const int ERR_MDATA = 8;
        const int ERR_PERMISSION = 9;
        const int ERR_FDATA = 10;

        /// <summary>
        /// Tolerances set for all materials, [ncons - 2, kind - 1]; a negative entry leaves the
        /// material's own Settings in force.
        /// </summary>
        private static double[,] maxError = { { -1.0, -1.0 }, { -1.0, -1.0 } };

        private Material mat;
        private ToolStripStatusLabel label;
        /// <summary>
        /// Volatile because IsWeaveOrUniOptimizing may be read from a thread other than the one
        /// running the fit.
        /// </summary>
        private volatile bool isOptimizing;
        /// <summary>
        /// Read inside the delegate that ShowStatus queues on the UI thread, so it must show the
        /// latest value written by the saving thread.
        /// </summary>
        private volatile bool isSaving;
        #endregion fields

        #region constructors
        /// <summary>
        /// With no label, ShowStatus does nothing.
        /// </summary>
        public Solver(Material mat) : this(mat, null) { }

        public Solver(Material mat, ToolStripStatusLabel label)
        {
            this.mat = mat;
            this.label = label;
        }
        #endregion constructors

        #region properties
        /// <summary>
        /// 0 when the last Optimize or Save had no error.
        /// </summary>
        public int ErrNum { get; private set; }

        /// <summary>
        /// True while the native in-situ fit runs.
        /// </summary>
        public bool IsWeaveOrUniOptimizing
        {
            get { return this.isOptimizing; }
        }
        #endregion properties

        #region methods: static
        /// <summary>
        /// Work folder of this process under the system temp folder, made on demand.
        /// </summary>
        public static string TempDir()
        {
            // The process id in the folder name gives each running process its own folder. A
            // failure here throws, and AddDamageStates turns that into ERR_TEMPDIR.
            string dir = Path.Combine(Path.GetTempPath(), "QuateRia-" + System.Diagnostics.Process.GetCurrentProcess().Id.ToString());
            if (!Directory.Exists(dir))
                Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// ncons 2 (Uni) or 3 (Weave); kind 1 elastic, 2 thermal. A negative err goes back to the
        /// material's Settings.
        /// </summary>
        public static void SetMaxError(int ncons, int kind, double err)
        {
            // The array is static, so the value applies to every Solver. Example: ncons 3 and kind
            // 2 set maxError[1,1]. An ncons outside 2..3 or a kind outside 1..2 throws
            // IndexOutOfRangeException.
            maxError[ncons - 2, kind - 1] = err;
        }
        #endregion methods: static

        #region methods
        public string GetErrMsg()
        {
            switch (this.ErrNum)
            {
                case 0: return string.Empty;
                case ERR_PREFAIL_LINEAR: return Properties.Resources.errorPreFailLinear;
                case ERR_SHEAR: return Properties.Resources.errorShearConstants;
                case ERR_DAMAGE_STATE: return Properties.Resources.errorPostProcessFailure;
                case ERR_TEMPDIR: return Properties.Resources.errorCommandFolderCreate;
                case ERR_MDATA: return Properties.Resources.errorMdataCreationFailure;
                case ERR_PERMISSION: return Properties.Resources.errorPermissionFileSave;
                case ERR_FDATA: return Properties.Resources.errorFileSave;
                default: return Properties.Resources.errorOptimizationFailure;
            }
        }

        /// <summary>
        /// Fits every environment that is not a child; children take the fitted fiber and matrix of
        /// their parent. Fatigue constants are fitted where there are S-N points. Stops between
        /// steps when cancel is set.
        /// </summary>
        public void Optimize(ref bool cancel)
        {
            this.ErrNum = 0;
            // Kept so the finally block can convert the material back to the caller's units.
            Units userUnits = this.mat.CurrentUnits;
            foreach (MaterialEnvironment env in this.mat.Environs)
            {
                // Arrays are replaced, not written into: a copied environment shares them with its
                // source.
                env.errors = new double[6];
                // Layout: errors[0..1] elastic, errors[2..3] thermal, errors[4..5] fatigue (the
                // largest over all directions); status[0] and status[1] are the elastic and
                // thermal iterations, and status[2] is the sum of fatigue iterations.
                env.status = new int[3];
                env.iterations = 0;
                // Snapshot of the input constants, taken before the fit overwrites the fiber and
                // matrix.
                if (!env.IsChild)
                    env.UnoptimizedConstants = (MaterialConstants)env.Constants.Clone();
            }
            // The native fits run on values in units[0], so every value passed to them has already
            // been converted.
            this.mat.ConvertUnits(Units.units[0]);
            try
            {
                foreach (MaterialEnvironment env in this.mat.Environs)
                {
                    // cancel is passed by ref, so a change made by the caller between steps is
                    // seen here. Returning runs the finally block, and environments fitted so far
                    // keep their new constants.
                    if (cancel) return;
                    if (env.IsChild) continue;
                    if (!this.Fit(env, 1, MAX_ITER)) return;
                    if (cancel) return;
                    if (!this.Fit(env, 2, MAX_ITER)) return;
                    // Total elastic plus thermal iterations reported by the two fits.
                    env.iterations = env.status[0] + env.status[1];
                }
                foreach (MaterialEnvironment env in this.mat.Environs)
                {
                    if (cancel) return;
                    if (!env.IsChild) continue;
                    // Children are handled after every root has been fitted, so the constituents
                    // copied here are already fitted.
                    MaterialEnvironment parent = this.RootOf(env);
                    env.Constants.Fiber.SetNominal(parent.Constants.Fiber.GetNominal(), true);
                    env.Constants.Matrix.SetNominal(parent.Constants.Matrix.GetNominal(), true);
                    // No iterations: the residual of the child's lamina with the parent's constituents.
                    if (!this.Fit(env, 1, 0) || !this.Fit(env, 2, 0)) return;
                }
                // Covers every environment, children included.
                foreach (MaterialEnvironment env in this.mat.Environs)
                {
                    if (cancel) return;
                    double m, b, thr;
                    if (HasFatigue(env) && !this.FitFatigue(env)) return;
                    // The shear outputs are thrown away here, so a bad stress-strain curve is
                    // reported by Optimize. Save calls ShearFit again to get the values it writes.
                    if (HasShear(env) && !this.ShearFit(env, out m, out b, out thr, new double[3])) return;
                }
            }
            finally
            {
                // Reset even after an early return or an exception, so IsWeaveOrUniOptimizing does
                // not stay true.
                this.isOptimizing = false;
                this.mat.ConvertUnits(userUnits);
            }
        }

        /// <summary>
        /// Writes the solved material (mdataPath) in units[0], and the fatigue data (fdataPath) where
        /// any environment has S-N points.
        /// </summary>
        public void Save(string mdataPath, string fdataPath)
        {
            this.ErrNum = 0;
            this.isSaving = true;
            Units userUnits = this.mat.CurrentUnits;
            // The file is written in units[0] whatever units the user is viewing.
            this.mat.ConvertUnits(Units.units[0]);
            try
            {
                MaterialXml xml;
                if (this.mat is Weave)
                    xml = new WeaveXml((Weave)this.mat);
                else
                    xml = new UniXml((Uni)this.mat);

                bool anyFatigue = false;
                foreach (MaterialEnvironment env in this.mat.Environs)
                {
                    this.ShowStatus(Properties.Resources.msgSolverStatus);
                    bool fatigue = HasFatigue(env);
                    anyFatigue = anyFatigue || fatigue;
                    // The element is also kept on the environment.
                    XmlElement envel = xml.AddEnvironment(env, env.errors, env.status, fatigue);
                    env.envel = envel;

                    // Only weaves get the 18 damage states; the first failure ends the save with
                    // ERR_DAMAGE_STATE.
                    if (xml is WeaveXml && !this.AddDamageStates((WeaveXml)xml, envel, env, fatigue))
                        return;

                    if (HasShear(env))
                    {
                        double m, b, thr;
                        double[] c2mdeg = new double[3];
                        if (!this.ShearFit(env, out m, out b, out thr, c2mdeg)) return;
                        if (xml is UniXml)
                            ((UniXml)xml).AddPrefail(envel, env.s12e12, m, b, thr, c2mdeg);
                        else
                            ((WeaveXml)xml).AddPrefail(envel, env.s12e12, m, b, thr, c2mdeg);
                    }
                    else if (xml is UniXml)
                        ((UniXml)xml).AddPrefail(envel);
                    else
                        ((WeaveXml)xml).AddPrefail(envel);

                    // The fatigue constants come from Optimize. For a weave the errors element is
                    // rewritten to include the fatigue residuals and the fatigue iteration count
                    // status[2].
                    if (fatigue)
                    {
                        if (xml is UniXml)
                        {
                            ((UniXml)xml).AddOptimizedFatigueConstant(envel, env.optimizedFatConstants);
                        }
                        else
                        {
                            ((WeaveXml)xml).AddOptimizedFatigueConstant(envel, env.optimizedFatFill, env.optimizedFatWarp);
                            ((WeaveXml)xml).UpdateErrors(envel, env.errors, env.status[2]);
                        }
                    }
                }

                // The fatigue file is written only if the material file was written. Its own
                // failure is recorded in ErrNum but does not change control flow.
                if (!this.Write(xml, mdataPath, ERR_MDATA)) return;
                if (anyFatigue)
                    this.Write(this.FatigueXml(), fdataPath, ERR_FDATA);
            }
            finally
            {
                // Cleared before returning, so status text still queued on the UI thread is
                // dropped.
                this.isSaving = false;
                this.mat.ConvertUnits(userUnits);
            }
        }
        #endregion methods

        #region methods: private
        private static bool HasFatigue(MaterialEnvironment env)
        {
            return env.FatigueSN != null && env.FatigueSN.Count > 0;
        }

        private static bool HasShear(MaterialEnvironment env)
        {
            return env.s12e12 != null && env.s12e12.Count > 0;
        }

        private MaterialEnvironment RootOf(MaterialEnvironment env)
        {
            // Follows the parent ids up to an environment that is not a child; a parent that is
            // gone leaves the environment as its own root.
            MaterialEnvironment cur = env;
            // The guard limits the climb to as many steps as there are environments, so ids that
            // point at each other in a cycle cannot loop forever. Find returns the first
            // environment with a matching id.
            for (int guard = 0; cur.IsChild && guard < this.mat.Environs.Count; guard++)
            {
                MaterialEnvironment parent = this.mat.Environs.Find(e => e.GetId() == cur.parentId);
                if (parent == null) break;
                cur = parent;
            }
            return cur;
        }

        private double MaxError(int kind)
        {
            // Example: a weave (NCons 3) fitting thermal constants reads maxError[1,1]. If that is
            // -1, the material's ThermErr is used, which defaults to 0.025 for a weave.
            double err = maxError[this.mat.NCons - 2, kind - 1];
            if (err >= 0) return err;
            return kind == 1 ? this.mat.settings.MechErr : this.mat.settings.ThermErr;
        }

        /// <summary>
        /// One native in-situ fit of kind 1 (elastic) or 2 (thermal); maxIter 0 only measures the
        /// residual.
        /// </summary>
        private bool Fit(MaterialEnvironment env, int kind, int maxIter)
        {
            MaterialConstants c = env.Constants;
            double[] fbr = c.Fiber.GetNominal();
            double[] mtx = c.Matrix.GetNominal();
            double[] lam = c.Lamina.GetNominal();
            double fvf = this.mat.FVF.Value;
            // Stays all zeros for a unidirectional material.
            double[] bvf = new double[2];
            if (this.mat is Weave)
            {
                // For a weave the tow fiber volume fraction replaces the material FVF.
                fvf = ((Weave)this.mat).TowFVF;
                bvf = ((Weave)this.mat).GetBVF();
            }
            // 1 when the matrix follows the isotropic law, otherwise 0.
            int iso = c.Matrix.law == MaterialConstants.Elastic.Law.Iso ? 1 : 0;
            double err0, err1;
            int iters;

            // True only for real fits; a residual-only call with maxIter 0 does not count as
            // optimizing.
            this.isOptimizing = maxIter > 0;
            int rc = INSITU_FIT(this.mat.NCons, kind, iso, fvf, bvf, fbr, mtx, lam, this.MaxError(kind), maxIter, out err0, out err1, out iters);
            this.isOptimizing = false;
            // On failure the constants and the result arrays are left untouched.
            if (rc != 0)
            {
                this.ErrNum = rc == FIT_KILLED ? ERR_KILLED : ERR_FIT;
                return false;
            }
            // Writes the fitted arrays back into the environment's constants.
            c.Fiber.SetNominal(fbr, true);
            c.Matrix.SetNominal(mtx, true);
            // Example: kind 2 writes errors[2] and errors[3] and status[1].
            env.errors[2 * (kind - 1)] = err0;
            env.errors[2 * (kind - 1) + 1] = err1;
            env.status[kind - 1] = iters;
            return true;
        }

        /// <summary>
        /// Uni: longitudinal from the points at 0 degrees, transverse from the others. Weave: the
        /// fill likewise; the warp takes 90 degrees as longitudinal where there are such points.
        /// </summary>
        private bool FitFatigue(MaterialEnvironment env)
        {
            if (this.mat is Weave)
            {
                env.optimizedFatFill = new double[12];
                env.optimizedFatWarp = new double[12];
                // If no point lies at 90 degrees, the warp is split at 0 degrees just like the
                // fill.
                double warpDir = env.FatigueSN.Exists(p => IsAngle(p, 90.0)) ? 90.0 : 0.0;
                // Offsets 0 and 6 fill the longitudinal and transverse halves of each 12-value
                // array. && stops at the first failed fit and leaves the remaining halves as
                // zeros.
                return this.FitFatigue(env, env.FatigueSN.FindAll(p => IsAngle(p, 0.0)), env.optimizedFatFill, 0)
                    && this.FitFatigue(env, env.FatigueSN.FindAll(p => !IsAngle(p, 0.0)), env.optimizedFatFill, 6)
                    && this.FitFatigue(env, env.FatigueSN.FindAll(p => IsAngle(p, warpDir)), env.optimizedFatWarp, 0)
                    && this.FitFatigue(env, env.FatigueSN.FindAll(p => !IsAngle(p, warpDir)), env.optimizedFatWarp, 6);
            }
            // Unidirectional: one 12-value array, with 0-degree points as longitudinal and all
            // other angles as transverse.
            env.optimizedFatConstants = new double[12];
            return this.FitFatigue(env, env.FatigueSN.FindAll(p => IsAngle(p, 0.0)), env.optimizedFatConstants, 0)
                && this.FitFatigue(env, env.FatigueSN.FindAll(p => !IsAngle(p, 0.0)), env.optimizedFatConstants, 6);
        }

        private static bool IsAngle(FatigueDataPoint p, double theta)
        {
            // A 1e-6 tolerance, so angles stored with rounding still match.
            return Math.Abs(p.theta - theta) < 1e-6;
        }

        private bool FitFatigue(MaterialEnvironment env, List<FatigueDataPoint> pts, double[] target, int offset)
        {
            // A direction without points keeps zeros.
            if (pts.Count == 0) return true;
            int n = pts.Count;
            // Per point: stress, life, f and R, in list order.
            double[] s = new double[n], life = new double[n], f = new double[n], r = new double[n];
            for (int i = 0; i < n; i++)
            {
                s[i] = pts[i].s;
                life[i] = pts[i].n;
                f[i] = pts[i].f;
                r[i] = pts[i].r;
            }
            double[] constants = new double[6];
            double err0, err1;
            int iters;
            // env.Temperature is in units[0], because this runs inside Optimize after the
            // conversion.
            if (INSITU_FATIGUE(n, s, life, f, r, env.Temperature, constants, out err0, out err1, out iters) != 0)
            {
                this.ErrNum = ERR_FATIGUE;
                return false;
            }
            Array.Copy(constants, 0, target, offset, 6);
            // Keeps the worst residual over all directions fitted so far, while iterations add up
            // in status[2].
            env.errors[4] = Math.Max(env.errors[4], err0);
            env.errors[5] = Math.Max(env.errors[5], err1);
            env.status[2] += iters;
            return true;
        }

        private bool ShearFit(MaterialEnvironment env, out double m, out double b, out double thr, double[] c2mdeg)
        {
            // Callers check HasShear first, so n is at least 1 here.
            int n = env.s12e12.Count;
            double[] sig = new double[n], eps = new double[n];
            for (int i = 0; i < n; i++)
            {
                sig[i] = env.s12e12[i].sig;
                eps[i] = env.s12e12[i].eps;
            }
            int rc = INSITU_SHEAR(n, sig, eps, out m, out b, out thr, c2mdeg);
            if (rc != 0)
            {
                this.ErrNum = rc == 1 ? ERR_PREFAIL_LINEAR : ERR_SHEAR;
                return false;
            }
            return true;
        }

        /// <summary>
        /// The 18 damage states: matrix pocket intact or matrix failed, times fill and warp each
        /// intact, matrix failed, or fiber and matrix failed. State 1 is the undamaged one.
        /// </summary>
        private bool AddDamageStates(WeaveXml xml, XmlElement envel, MaterialEnvironment env, bool fatigue)
        {
            string tempDir;
            try
            {
                tempDir = TempDir();
            }
            catch (Exception)
            {
                this.ErrNum = ERR_TEMPDIR;
                return false;
            }
            // state counts from 1: state = imp*9 + ifill*3 + iwarp + 1. So imp 0, ifill 0, iwarp 0
            // is 1, and imp 1, ifill 2, iwarp 2 is 18.
            int state = 0;
            for (int imp = 0; imp < 2; imp++)
                for (int ifill = 0; ifill < 3; ifill++)
                    for (int iwarp = 0; iwarp < 3; iwarp++)
                    {
                        state++;
                        this.ShowStatus(Properties.Resources.msgWeaveDamageState + " " + state.ToString() + "/18");
                        WeaveDamageState wds = new WeaveDamageState((Weave)this.mat, env, state, imp, ifill, iwarp);
                        // The first failing state ends the loop. States already added stay in the
                        // document, but Save returns without writing the file.
                        if (wds.Calculate(fatigue, tempDir) != 0)
                        {
                            this.ErrNum = ERR_DAMAGE_STATE;
                            return false;
                        }
                        xml.AddDamageState(envel, wds);
                    }
            return true;
        }

        private XmlDocument FatigueXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", "yes"));
            XmlElement root = doc.CreateElement("fatigue");
            root.SetAttribute("material", this.mat.MaterialName);
            root.SetAttribute("version", "6.0");
            doc.AppendChild(root);
            foreach (MaterialEnvironment env in this.mat.Environs)
            {
                if (!HasFatigue(env)) continue;
                XmlElement envel = doc.CreateElement("environment");
                // Temperature and S-N values are in units[0], because Save converted the material
                // before calling this.
                envel.SetAttribute("temperature", Number(env.Temperature));
                envel.SetAttribute("moisture", MaterialEnvironment.MoistureToString(env.Moisture));
                foreach (FatigueDataPoint dp in env.FatigueSN)
                {
                    XmlElement sn = doc.CreateElement("SN");
                    sn.SetAttribute("stress", Number(dp.s));
                    sn.SetAttribute("life", Number(dp.n));
                    sn.SetAttribute("f", Number(dp.f));
                    sn.SetAttribute("R", Number(dp.r));
                    sn.SetAttribute("theta", Number(dp.theta));
                    envel.AppendChild(sn);
                }
                // A weave gets separate fill and warp constant sets; a unidirectional material
                // gets a single lamina set.
                if (this.mat is Weave)
                {
                    envel.AppendChild(FatigueConstants(doc, "fill", env.optimizedFatFill));
                    envel.AppendChild(FatigueConstants(doc, "warp", env.optimizedFatWarp));
                }
                else
                {
                    envel.AppendChild(FatigueConstants(doc, "lamina", env.optimizedFatConstants));
                }
                root.AppendChild(envel);
            }
            return doc;
        }

        private static XmlElement FatigueConstants(XmlDocument doc, string name, double[] c)
        {
            // Layout of c: direction d at 6*d, six values each. For example, c[7] is the
            // transverse Uhealing.
            string[] dirs = { "longitudinal", "transverse" };
            XmlElement el = doc.CreateElement("constants");
            el.SetAttribute("name", name);
            for (int d = 0; d < 2; d++)
            {
                XmlElement dir = doc.CreateElement(dirs[d]);
                dir.SetAttribute("Ubreaking", Number(c[6 * d]));
                dir.SetAttribute("Uhealing", Number(c[6 * d + 1]));
                dir.SetAttribute("gammabreaking", Number(c[6 * d + 2]));
                dir.SetAttribute("gammahealing", Number(c[6 * d + 3]));
                dir.SetAttribute("Psi", Number(c[6 * d + 4]));
                dir.SetAttribute("k", Number(c[6 * d + 5]));
                el.AppendChild(dir);
            }
            return el;
        }

        private static string Number(double v)
        {
            // Invariant culture keeps '.' as the decimal mark, and there are 14 digits after it.
            // Example: 1.5 gives "1.50000000000000E+00".
            return v.ToString("0.00000000000000E+00", CultureInfo.InvariantCulture);
        }

        private bool Write(XmlDocument doc, string path, int errNum)
        {
            try
            {
                // On failure this returns false with ErrNum set; the caller decides whether to
                // stop.
                doc.Save(path);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                // A permission failure gets its own code whatever file was being written; every
                // other exception gets the caller's errNum.
                this.ErrNum = ERR_PERMISSION;
            }
            catch (Exception)
            {
                this.ErrNum = errNum;
            }
            return false;
        }

        /// <summary>
        /// The label belongs to the main form, so the text is set from its thread; a text that
        /// arrives after the save has ended is dropped.
        /// </summary>
        private void ShowStatus(string text)
        {
            if (this.label == null) return;
            ToolStrip owner = this.label.Owner;
            // BeginInvoke does not wait. The delegate runs later on the UI thread and checks
            // isSaving at that time, not when the text was queued.
            if (owner != null && owner.InvokeRequired)
                owner.BeginInvoke(new MethodInvoker(delegate { if (this.isSaving) this.label.Text = text; }));
            else
                this.label.Text = text;
        }
        #endregion methods: private
    }
}
