using System;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace QuateRia
{
    /// <summary>
    ///   <para>
    ///     VAD interpreter class
    ///   </para>
    /// </summary>
    /// 
    /// <remarks>
    ///   <para>
    ///     Each VAD block holds 84 doubles: a 6x6 stress matrix, a 6x6 strain matrix,
    ///     a stress vector of 6 and a strain vector of 6, in that order.
    ///   </para>
    /// </remarks>
    /// 
    public class VAD
    {
        const int DBLSIZE = 8;     // bytes in a double
        const int NMSTS     = 36;  // 6*6   
        const int NMSTN     = 36;  // 6*6   
        const int NTSTS     = 6;   // 6     
        const int NTSTN     = 6;   // 6     
        const int ONEVAD    = 84;  // 2*36 + 2*6

        int num;
        public byte[] data;

        public VAD(int n)
        {
            num = n;
            // Each block takes 84 × 8 = 672 bytes, so VAD(4) allocates 2688.
            data = new byte[num * DBLSIZE * ONEVAD];
        }

        public double MSts(int n, int i, int j)
        {
            // Matrices are column-major: element (i, j) is at 6*j + i. Block 1, i = 2, j = 3 gives
            // 8 × (84 + 18 + 2) = 832. An index outside the buffer makes BitConverter throw.
            int offset = DBLSIZE * (ONEVAD * n + 6 * j + i);
            return BitConverter.ToDouble(data, offset);
        }
        public double MStn(int n, int i, int j)
        {
            int offset = DBLSIZE * (ONEVAD * n + NMSTS + 6 * j + i);
            return BitConverter.ToDouble(data, offset);
        }
        public double TSts(int n, int i)
        {
            // The vectors start after both matrices, at double 72 for stress and 78 for strain
            // within a block.
            int offset = DBLSIZE * (ONEVAD * n + NMSTS + NMSTN + i);
            return BitConverter.ToDouble(data, offset);
        }
        public double TStn(int n, int i)
        {
            int offset = DBLSIZE * (ONEVAD * n + NMSTS + NMSTN + NTSTS + i);
            return BitConverter.ToDouble(data, offset);
        }
    }

}
