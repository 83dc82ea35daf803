/*
 * Counts how often each name occurs, such as layer, block or entity kind names, for the reports
 * of the drawing jobs.
 */
using System;
using System.Collections.Generic;

namespace Lorbevel
{
    public class Tally
    {
        readonly SortedDictionary<String, int> counts = new SortedDictionary<String, int>(StringComparer.Ordinal);

        /// <summary>The number of Add calls, whatever the names.</summary>
        public int Total;

        public void Add(String name)
        {
            int n;
            counts.TryGetValue(name, out n);
            counts[name] = n + 1;
            Total++;
        }

        /// <summary>Lists "name:count" pairs in name order separated by ";", e.g. "Circle:2;Line:5".</summary>
        public override String ToString()
        {
            List<String> parts = new List<String>();
            foreach (KeyValuePair<String, int> p in counts)
                parts.Add(p.Key + ":" + p.Value);
            return String.Join(";", parts.ToArray());
        }
    }
}
