/*
 * Shares six static Hashtable fields across the program; each starts null until assigned.
 */
using System.Collections;

class LookupTables
{
    internal static Hashtable Entries;
    internal static Hashtable Lookups;
    internal static Hashtable Mappings;
    internal static Hashtable Codes;
    internal static Hashtable Aliases;
    internal static Hashtable Names;
}
