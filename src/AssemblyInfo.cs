using System;
using System.Reflection;
using System.Runtime.CompilerServices;

//
// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
//

// The following attributes are autopopulated by the Build Label Utility
[assembly: AssemblyVersion("8.0.11.11")]
[assembly: AssemblyFileVersion("8.0.11.11")]
[assembly: AssemblyInformationalVersion("Math Studio version 8.0.11 - p11")]
