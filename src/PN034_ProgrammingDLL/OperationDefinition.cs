/*
 * Delegate type for handlers that take one string and return nothing.
 */
namespace PN034_ProgrammingDLL;

public delegate void OperationDefinition(string Text);
