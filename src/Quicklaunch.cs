/*
 * User control that only stores the DTE2 object it is given.
 */
using System.Windows.Forms;
using EnvDTE80;

namespace AlnoTo
{
    public partial class Quicklaunch : UserControl
    {
        private DTE2 m_dte;

        public DTE2 DTE
        {
            get { return m_dte; }
            set { m_dte = value; }
        }
    }
}
