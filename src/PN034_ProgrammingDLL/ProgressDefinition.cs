/*
 * Delegate type for handlers that take one integer progress value and return nothing.
 */
namespace PN034_ProgrammingDLL;

public delegate void ProgressDefinition(int Progress);
