using NationalInstruments.VSDesigner;
using NationalInstruments.VSDesigner.ErrorHandling;
using NationalInstruments.VSDesigner.VS;
using Microsoft.VisualStudio.VCProjectEngine;
using EnvDTE;
using NationalInstruments.Cpp.Common;
using System.ComponentModel.Design;

namespace NationalInstruments.Cpp.DAQmxAssistantWizards
{
	#region Description
	/// <summary>
	/// Configuration settings for MStudio participant
	/// </summary>
	#endregion
	internal sealed class Config : NationalInstruments.Cpp.Common.Config
	{
		#region Constructor
		/// <summary>
		/// Perform initialization of static config class members
		/// </summary>
		private Config()
		{
		}
		#endregion
	}
}
