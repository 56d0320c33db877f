// The view namespaces that MainForm.FileAndView.cs imports. The view's own types are declared at the top level
// like the rest of the program, so the namespaces hold nothing.
namespace CncMachine.Display.CNC
{
}
