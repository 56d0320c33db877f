// Lets the test project reach the program's internal types.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CncMachine.Tests")]
