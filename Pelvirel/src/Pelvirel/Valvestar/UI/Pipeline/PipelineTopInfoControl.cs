/*
 * An empty user control whose only setup is the designer layout.
 */
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Pipeline {
    public partial class PipelineTopInfoControl : UserControl {


        public PipelineTopInfoControl() {
            InitializeComponent();
        }
    }
}
