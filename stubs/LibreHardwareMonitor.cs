// Stand-in for the namespace of LibreHardwareMonitorLib, which no registry here serves:
// src/Program.cs imports it and calls nothing in it, so it holds no members.
namespace LibreHardwareMonitor.Hardware
{
}
