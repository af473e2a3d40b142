/*
 * Export progress window: a fixed dialog with a status label above a progress bar.
 */
using System.Windows.Forms;

namespace LinkCheck
{
    //导出进度窗口
    public partial class FormOutput : Form
    {
        public FormOutput()
        {
            InitializeComponent();
        }
    }
}
