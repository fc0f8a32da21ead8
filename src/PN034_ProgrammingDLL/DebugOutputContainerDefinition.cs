/*
 * Delegate type for handlers that take one debug string and return nothing.
 */
namespace PN034_ProgrammingDLL;

public delegate void DebugOutputContainerDefinition(string Text);
