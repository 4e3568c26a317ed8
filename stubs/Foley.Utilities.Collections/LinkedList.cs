// Stand-in for the Foley.Utilities.Collections library, which no package registry serves: only the
// members that Veldanex calls, with the storage handed on to the framework's List<string>.
using System.Collections;
using System.Collections.Generic;

namespace Foley.Utilities.Collections
{
    /// <summary>
    /// A list of the '+'-joined record strings. The indexer is 1-based: item 1 is the first.
    /// </summary>
    public class LinkedList : IEnumerable
    {
        private List<string> items = new List<string>();

        public void Add(string item)
        {
            items.Add(item);
        }

        public void Remove(string item)
        {
            items.Remove(item);
        }

        public string this[int index]
        {
            get { return items[index - 1]; }
            set { items[index - 1] = value; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
