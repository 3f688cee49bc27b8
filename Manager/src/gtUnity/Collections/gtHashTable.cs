using System.Collections.Generic;

namespace gtUnity.Collections {

/// <summary> Table of values keyed by name hashes (see gtHelpers.Hash). </summary>
public class gtHashTable<T> : Dictionary< int, T >
{
}
}
