/*
 * Two static string-to-integer maps shared within the assembly; both start null.
 */
using System.Collections.Generic;

static class SymbolTables
{
    static internal Dictionary<string, int> NameIndex;
    static internal Dictionary<string, int> AliasIndex;
}
