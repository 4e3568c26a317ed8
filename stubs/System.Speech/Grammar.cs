// Stand-in for System.Speech.Recognition.Grammar: reads an SRGS .grxml file and tells whether an
// utterance is one of its sentences. Handles the parts that Veldanex writes: rule, one-of, item,
// text, ruleref uri="file#rule" and ruleref special="GARBAGE".
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace System.Speech.Recognition
{
    public class Grammar
    {
        private string path;
        private string ruleName;
        private Dictionary<string, XmlElement> rules = new Dictionary<string, XmlElement>();
        private string[] words;

        public Grammar(string path, string ruleName)
        {
            // Backslashes are taken as the folder separator.
            this.path = Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
            this.ruleName = ruleName;
        }

        /// <summary>
        /// Reads the rule and every rule that it refers to, so that a missing file fails here.
        /// </summary>
        internal void Load()
        {
            Load(path + "#" + ruleName);
        }

        private void Load(string reference)
        {
            XmlElement rule = Rule(reference);
            foreach (XmlElement ruleref in rule.GetElementsByTagName("ruleref", rule.NamespaceURI))
            {
                if (ruleref.HasAttribute("uri"))
                {
                    Load(ruleref.GetAttribute("uri"));
                }
            }
        }

        /// <summary>
        /// Returns the grammar's own words that the utterance matches, or null.
        /// </summary>
        internal string Match(string[] words)
        {
            this.words = words;
            foreach (KeyValuePair<int, string> match in Nodes(Rule(path + "#" + ruleName).ChildNodes, 0, 0))
            {
                if (match.Key == words.Length)
                {
                    return match.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds a rule by "file#id", reading the file the first time; the file name is taken
        /// beside this grammar's own file.
        /// </summary>
        private XmlElement Rule(string reference)
        {
            string[] parts = reference.Split('#');
            string file = Path.Combine(Path.GetDirectoryName(path), parts[0].Replace('\\', Path.DirectorySeparatorChar));
            string key = Path.GetFullPath(file) + "#" + parts[1];
            if (!rules.ContainsKey(key))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // The DOCTYPE names a DTD on the web; it is never fetched.
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                settings.CloseInput = true;
                XmlDocument document = new XmlDocument();
                using (XmlReader reader = XmlReader.Create(File.OpenRead(file), settings))
                {
                    document.Load(reader);
                }
                foreach (XmlElement rule in document.GetElementsByTagName("rule", document.DocumentElement.NamespaceURI))
                {
                    rules[Path.GetFullPath(file) + "#" + rule.GetAttribute("id")] = rule;
                }
                if (!rules.ContainsKey(key))
                {
                    throw new FormatException("No rule " + parts[1] + " in " + file);
                }
            }
            return rules[key];
        }

        /// <summary>
        /// Every way that the nodes from index on match the words from position on: the position
        /// after the match, and the grammar's words that matched.
        /// </summary>
        private IEnumerable<KeyValuePair<int, string>> Nodes(XmlNodeList nodes, int index, int position)
        {
            if (index == nodes.Count)
            {
                yield return new KeyValuePair<int, string>(position, "");
                yield break;
            }
            foreach (KeyValuePair<int, string> head in Node(nodes[index], position))
            {
                foreach (KeyValuePair<int, string> tail in Nodes(nodes, index + 1, head.Key))
                {
                    yield return new KeyValuePair<int, string>(tail.Key, (head.Value + " " + tail.Value).Trim());
                }
            }
        }

        private IEnumerable<KeyValuePair<int, string>> Node(XmlNode node, int position)
        {
            switch (node.NodeType == XmlNodeType.Element ? node.LocalName : node.NodeType.ToString())
            {
                case "Text":
                    string[] text = node.Value.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < text.Length; i++)
                    {
                        if (position + i >= words.Length || string.Compare(text[i], words[position + i], true) != 0)
                        {
                            yield break;
                        }
                    }
                    yield return new KeyValuePair<int, string>(position + text.Length, string.Join(" ", text));
                    break;
                case "one-of":
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        foreach (KeyValuePair<int, string> match in Node(item, position))
                        {
                            yield return match;
                        }
                    }
                    break;
                case "item":
                    foreach (KeyValuePair<int, string> match in Nodes(node.ChildNodes, 0, position))
                    {
                        yield return match;
                    }
                    break;
                case "ruleref":
                    if (((XmlElement)node).GetAttribute("special") == "GARBAGE")
                    {
                        // Any words, left out of the result.
                        for (int end = position; end <= words.Length; end++)
                        {
                            yield return new KeyValuePair<int, string>(end, "");
                        }
                    }
                    else
                    {
                        foreach (KeyValuePair<int, string> match in Nodes(Rule(((XmlElement)node).GetAttribute("uri")).ChildNodes, 0, position))
                        {
                            yield return match;
                        }
                    }
                    break;
                default:
                    yield return new KeyValuePair<int, string>(position, "");
                    break;
            }
        }
    }
}
