// Lets the tests reach the internal importer classes (StlReader, ModelSlicer).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CncMachine.Tests")]
