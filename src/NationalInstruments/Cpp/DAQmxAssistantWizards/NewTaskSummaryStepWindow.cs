/*
 * Wizard page that shows a summary text in a read-only multiline box. The text and the help
 * keyword are passed to the constructor. The text is put into the box when the page loads, and
 * OnHelp opens the help topic for the keyword.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NationalInstruments.VSDesigner.UI;
using NationalInstruments.VSDesigner;
using NationalInstruments.VSDesigner.VS;
using NationalInstruments.DAQmx.Common;

namespace NationalInstruments.Cpp.DAQmxAssistantWizards
{
	/// <summary>
	/// Wizard step that shows a summary of what will be generated.
	/// </summary>
    [CLSCompliant(false)]
    public class NewTaskSummaryStepWindow : WizardStepWindow
	{
        const string CppHelpKeyword = "FCreateDAQTaskCPP";
        const string DotNETHelpKeyword = "FCreateDAQTaskNET";
        
        string _summaryStatement;

        private System.Windows.Forms.TextBox textBox1;

        private string _helpKeyword;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        public NewTaskSummaryStepWindow(string summaryStatement, string helpKeyword)
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_summaryStatement = summaryStatement;
            _helpKeyword = helpKeyword;
			// Back is disabled at construction.
			BackButton.Enabled = false;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
            // The text set by the designer is replaced with the summary on load, and Finish is
            // enabled.
            textBox1.Text = _summaryStatement;
			FinishButton.Enabled = true;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _nextButton
            // 
            this._nextButton.Name = "_nextButton";
            // 
            // _helpButton
            // 
            this._helpButton.Name = "_helpButton";
            // 
            // _backButton
            // 
            this._backButton.Name = "_backButton";
            // 
            // _finishButton
            // 
            this._finishButton.Name = "_finishButton";
            // 
            // _cancelButton
            // 
            this._cancelButton.Name = "_cancelButton";
            // 
            // _wizardTitle
            // 
            this._wizardTitle.Name = "_wizardTitle";
            this._wizardTitle.Text = "New DAQmx Task Summary";
            // 
            // _wizardDescription
            // 
            this._wizardDescription.Name = "_wizardDescription";
            this._wizardDescription.Text = "";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(16, 80);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(464, 232);
            this.textBox1.TabIndex = 28;
            this.textBox1.Text = "textBox1";
            // 
            // NewTaskSummaryStepWindow
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(496, 376);
            this.Controls.Add(this.textBox1);
            this.Name = "NewTaskSummaryStepWindow";
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this._wizardTitle, 0);
            this.Controls.SetChildIndex(this._wizardDescription, 0);
            this.Controls.SetChildIndex(this._cancelButton, 0);
            this.Controls.SetChildIndex(this._finishButton, 0);
            this.Controls.SetChildIndex(this._backButton, 0);
            this.Controls.SetChildIndex(this._helpButton, 0);
            this.Controls.SetChildIndex(this._nextButton, 0);
            this.ResumeLayout(false);

        }
		#endregion

        public override void OnHelp()
        {
            // Shows help for the keyword passed in by the wizard, e.g. "FUseDAQTask"; the two
            // keyword constants above are not used here.
            VsDTE.DisplayTopicFromF1Keyword(_helpKeyword);
        }
    }
}
