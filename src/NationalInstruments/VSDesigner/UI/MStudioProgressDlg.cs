using System.Drawing;
using System.Windows.Forms;

namespace NationalInstruments.VSDesigner.UI
{
    /// <summary>
    /// Shows how many of the steps of a long operation are done.
    /// </summary>
    public class MStudioProgressDlg : Form
    {
        private readonly ProgressBar _progressBar = new ProgressBar();

        public MStudioProgressDlg(int steps)
        {
            _progressBar.Maximum = steps;
            _progressBar.Step = 1;
            _progressBar.SetBounds(16, 16, 360, 24);
            Controls.Add(_progressBar);
            ClientSize = new Size(392, 56);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = NationalInstruments.Cpp.DAQmxAssistantWizards.Resources.Strings.MeasurementStudio;
        }

        public void PerformStep()
        {
            _progressBar.PerformStep();
            _progressBar.Update();
        }
    }
}
