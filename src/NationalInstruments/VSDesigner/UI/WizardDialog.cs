using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using EnvDTE;

namespace NationalInstruments.VSDesigner.UI
{
    /// <summary>
    /// Shows its steps in turn as modal windows: Next and Back move between them, Finish ends the
    /// wizard with success, Cancel or closing a step cancels it.
    /// </summary>
    public class WizardDialog : IDisposable
    {
        private readonly List<WizardStepWindow> _steps = new List<WizardStepWindow>();
        private readonly Hashtable _wizardSettings = new Hashtable();

        /// <summary>
        /// What the steps chose, shared by all of them.
        /// </summary>
        public Hashtable WizardSettings
        {
            get { return _wizardSettings; }
        }

        public void AddWizardStepWindow(WizardStepWindow step)
        {
            step.WizardSettings = _wizardSettings;
            _steps.Add(step);
        }

        public wizardResult ShowDialog()
        {
            return ShowDialog(IntPtr.Zero);
        }

        public wizardResult ShowDialog(IntPtr owner)
        {
            _steps[0].BackButton.Enabled = false;
            _steps[_steps.Count - 1].NextButton.Enabled = false;
            int index = 0;
            while (true)
            {
                switch (_steps[index].ShowDialog(new OwnerWindow(owner)))
                {
                    case DialogResult.Yes:
                        index++;
                        break;
                    case DialogResult.No:
                        index--;
                        break;
                    case DialogResult.OK:
                        return wizardResult.wizardResultSuccess;
                    default:
                        return wizardResult.wizardResultCancel;
                }
            }
        }

        public void Dispose()
        {
            foreach (WizardStepWindow step in _steps)
                step.Dispose();
        }

        /// <summary>
        /// The host's window that owns the steps.
        /// </summary>
        private sealed class OwnerWindow : IWin32Window
        {
            private readonly IntPtr _handle;

            public OwnerWindow(IntPtr handle)
            {
                _handle = handle;
            }

            public IntPtr Handle
            {
                get { return _handle; }
            }
        }
    }
}
