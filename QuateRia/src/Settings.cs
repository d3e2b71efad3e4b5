namespace QuateRia
{
    /// <summary>
    /// Solver settings of one material: the relative residuals at which the in-situ fit of the
    /// elastic (MechErr) and thermal (ThermErr) constants stops. The defaults are the final-error
    /// limits a saved file is checked against, looser for woven materials.
    /// </summary>
    public class Settings
    {
        public double MechErr { get; set; }
        public double ThermErr { get; set; }

        /// <summary>
        /// Called from the Material constructor, where the material's own type is already known.
        /// </summary>
        public Settings(Material mat)
        {
            if (mat is Weave)
            {
                this.MechErr = 0.05;
                this.ThermErr = 0.025;
            }
            else
            {
                this.MechErr = 0.01;
                this.ThermErr = 0.01;
            }
        }
    }
}
