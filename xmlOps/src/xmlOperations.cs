/*
 * Converts between XML files in an "XML Docs" folder under the application's startup path and
 * in-memory LinkedList rows, each row being fields joined with '+'. It handles three data sets:
 * speech entries (words, action, actionid, type, lang, activated, prefix), type prefixes (id,
 * name, words, actionid) and settings (name, value, activated). Each public load method wraps a
 * private reader that appends to the caller's list, and each save method recreates its file with
 * FileMode.Create. SaveLibrary also writes SRGS grammar files: one main grammar per language and
 * one sub-grammar per type id, both built from the type and speech lists. strLanguage is shared
 * state, set through Language or by InitializeSettings on reading a "language" setting, so
 * settings are loaded before SaveLibrary if the grammar file name and rule id should follow that
 * setting.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.IO;
using System.Windows.Forms;
using Foley.Utilities.Collections;

namespace xmlOps
{
    /// <summary>
    /// Being static, every method reads the same xmlDocLocation and strLanguage for the life of the
    /// process.
    /// </summary>
    public static class xmlOperations
    {
        /// <summary>
        /// Each path appends @"\XML Docs\..." to this, so all files are read from and written to
        /// that subfolder of the startup directory.
        /// </summary>
        private static string xmlDocLocation = Application.StartupPath;


        /// <summary>
        /// The language pack the Speech
        /// </summary>
        private static string strLanguage = "en-US";

        /// <summary>
        /// Language of Speech Pack (and CurrentCulture.Name)
        /// </summary>
        public static string Language
        {
            get { return strLanguage; }
            // No check is made here, but SaveLibrary takes Substring(0, 2) of this value, so it
            // needs at least two characters when the library is saved; "en-US" yields "en".
            set { strLanguage = value; }
        }

        /// <summary>
        /// Rows are appended without clearing speechWords first, so calling this twice on the same
        /// list holds each entry twice.
        /// </summary>
        public static void loadSpeechMatch(ref LinkedList speechWords)
        {
            try
            {
                // InitializeSpeechMatch catches and reports its own errors, so this catch only
                // sees exceptions raised inside that method's error handler.
                InitializeSpeechMatch(ref speechWords);
            }
            catch
            {
                MessageBox.Show("Failed to InitializeSpeechMatch()");
            }
        }

        /// <summary>
        /// Streams the file node by node and turns every element named "nod", at any depth, into a
        /// seven-field row. Example: words "open - mail", action "run", actionid "5", type "3",
        /// lang "en-US", activated "1", prefix "" gives "open - mail+run+5+3+en-US+1+".
        /// </summary>
        private static void InitializeSpeechMatch(ref LinkedList speechWords)
        {
            XmlTextReader xmlFile = null;
            try
            {
                xmlFile = new XmlTextReader(xmlDocLocation + @"\XML Docs\_spchmatch.xml");
                // With no resolver the reader does not fetch external DTDs or entities the
                // document might reference.
                xmlFile.XmlResolver = null;
                while (xmlFile.Read())
                {
                    switch (xmlFile.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (xmlFile.Name)
                            {
                                case "nod":
                                    // A missing attribute comes back as null, which concatenates
                                    // as empty, so the row keeps seven fields. A '+' inside any
                                    // attribute value would add a field and shift the rest when
                                    // rows are split on '+' later.
                                    speechWords.Add(xmlFile.GetAttribute("words")
                                        + "+" + xmlFile.GetAttribute("action")
                                        + "+" + xmlFile.GetAttribute("actionid")
                                        + "+" + xmlFile.GetAttribute("type")
                                        + "+" + xmlFile.GetAttribute("lang")
                                        + "+" + xmlFile.GetAttribute("activated")
                                        + "+" + xmlFile.GetAttribute("prefix"));
                                    break;
                            }
                            break;
                    }
                }
                xmlFile.Close();
            }
            catch
            {
                // Rows read before the error stay in speechWords, so a failed load leaves a
                // partial list rather than an empty one.
                if (xmlFile != null)
                {
                    xmlFile.Close();
                }
                MessageBox.Show("InitSpeechMatch Error: ");
            }
        }

        /// <summary>
        /// Writes the XML declaration, the SRGS doctype and the opening grammar element with its
        /// namespaces, xml:lang taken from strLanguage and version 1.0. The grammar element is left
        /// open: callers add a rule and one-of inside it and close it through WriteEndDocument.
        /// </summary>
        private static void WriteGRXMLBasicXml(ref XmlTextWriter xmlGRXML)
        {
            xmlGRXML.WriteStartDocument();
            xmlGRXML.WriteDocType("grammar", "-//W3C//DTD GRAMMAR 1.0//EN", "http://www.w3.org/TR/speech-grammar/grammar.dtd", null);
            xmlGRXML.WriteStartElement("grammar");
            xmlGRXML.WriteStartAttribute("xmlns");
            xmlGRXML.WriteString(@"http://www.w3.org/2001/06/grammar");
            xmlGRXML.WriteEndAttribute();
            xmlGRXML.WriteStartAttribute("xmlns:xsi");
            xmlGRXML.WriteString(@"http://www.w3.org/2001/XMLSchema-instance");
            xmlGRXML.WriteEndAttribute();
            xmlGRXML.WriteStartAttribute("xsi:schemaLocation");
            xmlGRXML.WriteString(@"http://www.w3.org/2001/06/grammar http://www.w3.org/TR/speech-grammar/grammar.xsd");
            xmlGRXML.WriteEndAttribute();
            xmlGRXML.WriteStartAttribute("xml:lang");
            xmlGRXML.WriteString(strLanguage);
            xmlGRXML.WriteEndAttribute();
            xmlGRXML.WriteStartAttribute("version");
            xmlGRXML.WriteString("1.0");
            xmlGRXML.WriteEndAttribute();
        }

        /// <summary>
        /// Write the list to speech library. The documents accomaning the corpus.
        /// </summary>
        public static void SaveLibrary(ref LinkedList speechWords, ref LinkedList types)
        {
            // After an exception the user may retry the work, 500 ms later, or cancel it. The
            // loop is left by the break after a complete pass or a cancel. Every file is reopened
            // with FileMode.Create on each attempt, so each try starts from empty files.
            while (true)
            {
                // Declared inside the loop so each retry starts with null streams. fsSpeechLibSub
                // holds only the most recent sub-grammar stream, since earlier ones are already
                // closed through their XmlTextWriter.
                FileStream fsSpeechMatch = null;
                FileStream fsSpeechLib = null;
                FileStream fsSpeechLibSub = null;
                try
                {
                    string currentWord = string.Empty;
                    // Heads already written as their own grammar item, kept for the whole pass
                    // (see the comment on the head check).
                    List<string> lstHasWord = new List<string>();
                    string[] speechAttribs;
                    string[] typeAttribs;
                    // Id of the type row that last produced a sub-grammar. A sub-file is built
                    // only when the id changes from the previous row, so type rows are expected in
                    // runs grouped by id, the same grouping SaveTypes relies on.
                    string lastSpeechType = string.Empty;

                    //1. Open a spchmatch file writer
                    fsSpeechMatch = new FileStream(xmlDocLocation + @"\XML Docs\_spchmatch.xml", FileMode.Create, FileAccess.Write);
                    // The main grammar is named after the first two characters of the language:
                    // "en-US" gives _spchlib-en.grxml, and the rule written below gets id "en".
                    fsSpeechLib = new FileStream(xmlDocLocation + @"\XML Docs\_spchlib-" + strLanguage.Substring(0, 2) + ".grxml", FileMode.Create, FileAccess.Write);
                    StreamWriter swSpeechMatch = new StreamWriter(fsSpeechMatch);
                    StreamWriter swSpeechLib = new StreamWriter(fsSpeechLib);
                    XmlTextWriter xmlSpeechMatch = new XmlTextWriter(swSpeechMatch);
                    XmlTextWriter xmlSpeechLib = new XmlTextWriter(swSpeechLib);

                    // The SpeechMatch root is opened now, but its entries are written only in step
                    // 7, after the main grammar file has been finished and closed.
                    xmlSpeechMatch.Formatting = Formatting.Indented;
                    xmlSpeechMatch.WriteStartDocument();
                    xmlSpeechMatch.WriteStartElement("SpeechMatch");

                    xmlSpeechLib.Formatting = Formatting.Indented;
                    //2. Open a spchlib file writer add static nod1
                    WriteGRXMLBasicXml(ref xmlSpeechLib);
                    xmlSpeechLib.WriteStartElement("rule");
                    xmlSpeechLib.WriteStartAttribute("id");
                    xmlSpeechLib.WriteString(strLanguage.Substring(0, 2));
                    xmlSpeechLib.WriteEndAttribute();
                    xmlSpeechLib.WriteStartAttribute("scope");
                    xmlSpeechLib.WriteString("public");
                    xmlSpeechLib.WriteEndAttribute();
                    xmlSpeechLib.WriteStartElement("one-of");

                    //3. Loop the types list writing to the spchmatch as well as spchlib mainfile
                    foreach (string typeRow in types)
                    {
                        typeAttribs = typeRow.Split('+');
                        // Type rows with an empty prefix (field 2) or with id "2" get no
                        // main-grammar item and no sub-grammar. Example: "3+Mail+open+7" writes an
                        // item made of a GARBAGE ruleref (the SRGS special rule for arbitrary
                        // speech), the text " open " and a ruleref to "_spchlib-a3.grxml#a3".
                        if (typeAttribs[2] != "" && typeAttribs[0] != "2")
                        {
                            xmlSpeechLib.WriteStartElement("item");
                            xmlSpeechLib.WriteStartElement("ruleref");
                            xmlSpeechLib.WriteStartAttribute("special");
                            xmlSpeechLib.WriteString("GARBAGE");
                            xmlSpeechLib.WriteEndAttribute();
                            xmlSpeechLib.WriteEndElement();
                            xmlSpeechLib.WriteString(" " + typeAttribs[2] + " ");
                            xmlSpeechLib.WriteStartElement("ruleref");
                            xmlSpeechLib.WriteStartAttribute("uri");
                            xmlSpeechLib.WriteString("_spchlib-a" + typeAttribs[0] + ".grxml#a" + typeAttribs[0]);
                            xmlSpeechLib.WriteEndAttribute();
                            xmlSpeechLib.WriteStartAttribute("type");
                            xmlSpeechLib.WriteString(@"application/srgs+xml");
                            xmlSpeechLib.WriteEndAttribute();
                            xmlSpeechLib.WriteEndElement();
                            xmlSpeechLib.WriteEndElement();

                            // Only the first row of each run of equal ids builds the sub-grammar.
                            // Later rows in that run add only another prefix item to the main
                            // grammar, all pointing to the same a<id> rule.
                            if (typeAttribs[0] != lastSpeechType)
                            {
                                lastSpeechType = typeAttribs[0];
                                // If in the sublist return anyway for main one-of grammar file
                                //4. Open a sublist of type and add to speechlib secondary file add static nod1
                                fsSpeechLibSub = new FileStream(xmlDocLocation + @"\XML Docs\_spchlib-a" + typeAttribs[0] + ".grxml", FileMode.Create, FileAccess.Write);
                                StreamWriter swSpeechLibSub = new StreamWriter(fsSpeechLibSub);
                                XmlTextWriter xmlSpeechLibSub = new XmlTextWriter(swSpeechLibSub);
                                xmlSpeechLibSub.Formatting = Formatting.Indented;
                                WriteGRXMLBasicXml(ref xmlSpeechLibSub);
                                xmlSpeechLibSub.WriteStartElement("rule");
                                xmlSpeechLibSub.WriteStartAttribute("id");
                                xmlSpeechLibSub.WriteString("a" + typeAttribs[0]);
                                xmlSpeechLibSub.WriteEndAttribute();
                                xmlSpeechLibSub.WriteStartAttribute("scope");
                                xmlSpeechLibSub.WriteString("public");
                                xmlSpeechLibSub.WriteEndAttribute();
                                xmlSpeechLibSub.WriteStartElement("one-of");

                                //5. Loop the speech list for _SpeechTypeId 
                                foreach (string speechRow in speechWords)
                                {
                                    // Speech rows are scanned in full once per type id. Only
                                    // fields 0 (words), 3 (type), 4 (lang) and 5 (activated) are
                                    // used here, so a row needs at least six fields.
                                    speechAttribs = speechRow.Split('+');
                                    //Only use speechtype actives
                                    if (speechAttribs[5] == "1")  //If this is the right speechtype
                                    {
                                        // Field 3 of a speech row holds the type id, so only
                                        // entries belonging to this sub-grammar's type are
                                        // written.
                                        if (typeAttribs[0] == speechAttribs[3])
                                        {
                                            // The item carries the entry's own language from field
                                            // 4 rather than strLanguage, so one grammar can hold
                                            // items tagged with several languages.
                                            xmlSpeechLibSub.WriteStartElement("item");
                                            //lang
                                            xmlSpeechLibSub.WriteStartAttribute("xml:lang");
                                            xmlSpeechLibSub.WriteString(speechAttribs[4]);
                                            xmlSpeechLibSub.WriteEndAttribute();
                                            string[] words;
                                            // Words with exactly one '-' are split into a head and
                                            // a tail, trimmed at the dash. "open - mail" gives
                                            // head "open" and tail "mail". A new head is written
                                            // as its own item, then a fresh item with the same
                                            // xml:lang is opened for the tail, so a later "open -
                                            // calendar" only adds the item "calendar". Text with
                                            // no dash, or with more than one (such as
                                            // "play-list-now"), is written whole.
                                            if ((words = speechAttribs[0].Split('-')).Length == 2) // bare bone
                                            {
                                                words[0] = words[0].TrimEnd();
                                                words[1] = words[1].TrimStart();
                                                // lstHasWord lives for the whole pass, across every
                                                // category. A head is therefore written only once
                                                // per pass, even when it shows up under several
                                                // categories.
                                                if (currentWord != words[0] && !lstHasWord.Contains(words[0]))
                                                {
                                                    currentWord = words[0];
                                                    lstHasWord.Add(words[0]);
                                                    xmlSpeechLibSub.WriteString(words[0]);
                                                    xmlSpeechLibSub.WriteEndElement();
                                                    xmlSpeechLibSub.WriteStartElement("item");
                                                    xmlSpeechLibSub.WriteStartAttribute("xml:lang");
                                                    xmlSpeechLibSub.WriteString(speechAttribs[4]);
                                                    xmlSpeechLibSub.WriteEndAttribute();
                                                }
                                                xmlSpeechLibSub.WriteString(words[1]);
                                            }
                                            else
                                            {
                                                xmlSpeechLibSub.WriteString(speechAttribs[0]);
                                            }
                                            // Closes the item holding the tail or the whole
                                            // phrase. The head's item, when there is one, was
                                            // already closed inside the head branch.
                                            xmlSpeechLibSub.WriteEndElement();
                                        }
                                    }
                                }
                                // Closes one-of, then rule. WriteEndDocument closes the still-open
                                // grammar element, and Close flushes the writer and closes the
                                // file stream under it.
                                xmlSpeechLibSub.WriteEndElement();
                                xmlSpeechLibSub.WriteEndElement();
                                xmlSpeechLibSub.WriteEndDocument();
                                xmlSpeechLibSub.Close();
                            }
                        }
                    }

                    //6. add static nod1
                    xmlSpeechLib.WriteStartElement("item");
                    xmlSpeechLib.WriteString("close this");
                    xmlSpeechLib.WriteEndElement();
                    xmlSpeechLib.WriteStartElement("item");
                    xmlSpeechLib.WriteString("close it");
                    xmlSpeechLib.WriteEndElement();
                    xmlSpeechLib.WriteStartElement("item");
                    xmlSpeechLib.WriteString("vocal browsing");
                    xmlSpeechLib.WriteEndElement();
                    xmlSpeechLib.WriteStartElement("item");
                    xmlSpeechLib.WriteString("go back");
                    xmlSpeechLib.WriteEndElement();
                    xmlSpeechLib.WriteStartElement("item");
                    xmlSpeechLib.WriteString("go forward");
                    xmlSpeechLib.WriteEndElement();
                    xmlSpeechLib.WriteStartElement("item");
                    xmlSpeechLib.WriteString("search the web");
                    xmlSpeechLib.WriteEndElement();
                    xmlSpeechLib.WriteStartElement("item");
                    xmlSpeechLib.WriteString("play music");
                    xmlSpeechLib.WriteEndElement();
                    xmlSpeechLib.WriteStartElement("item");
                    xmlSpeechLib.WriteString("stop music");
                    xmlSpeechLib.WriteEndElement();
                    // These two calls close one-of and rule; WriteEndDocument then closes grammar.
                    xmlSpeechLib.WriteEndElement();
                    xmlSpeechLib.WriteEndElement();
                    xmlSpeechLib.WriteEndDocument();
                    xmlSpeechLib.Close();

                    //7. Loop speechwords and write to _spchmatch.xml
                    foreach (string speechRow in speechWords)
                    {
                        speechAttribs = speechRow.Split('+');
                        // Type "2" entries are left out of _spchmatch.xml, as type id "2" is left
                        // out of the grammars at step 3, so loading the file back returns no
                        // type-2 rows. The attributes are written in the order
                        // InitializeSpeechMatch reads them, so other rows survive a save and load
                        // unchanged. A row with fewer than seven fields makes the index of field 6
                        // throw, which sends the pass to the retry dialog.
                        if (speechAttribs[3] != "2")
                        {
                            xmlSpeechMatch.WriteStartElement("nod");
                            xmlSpeechMatch.WriteStartAttribute("words");
                            xmlSpeechMatch.WriteString(speechAttribs[0]);
                            xmlSpeechMatch.WriteEndAttribute();
                            xmlSpeechMatch.WriteStartAttribute("action");
                            xmlSpeechMatch.WriteString(speechAttribs[1]);
                            xmlSpeechMatch.WriteEndAttribute();
                            xmlSpeechMatch.WriteStartAttribute("actionid");
                            xmlSpeechMatch.WriteString(speechAttribs[2]);
                            xmlSpeechMatch.WriteEndAttribute();
                            xmlSpeechMatch.WriteStartAttribute("type");
                            xmlSpeechMatch.WriteString(speechAttribs[3]);
                            xmlSpeechMatch.WriteEndAttribute();
                            xmlSpeechMatch.WriteStartAttribute("lang");
                            xmlSpeechMatch.WriteString(speechAttribs[4]);
                            xmlSpeechMatch.WriteEndAttribute();
                            xmlSpeechMatch.WriteStartAttribute("activated");
                            xmlSpeechMatch.WriteString(speechAttribs[5]);
                            xmlSpeechMatch.WriteEndAttribute();
                            xmlSpeechMatch.WriteStartAttribute("prefix");
                            xmlSpeechMatch.WriteString(speechAttribs[6]);
                            xmlSpeechMatch.WriteEndAttribute();
                            xmlSpeechMatch.WriteEndElement();
                        }
                    }

                    //8. Finalize and write the file
                    xmlSpeechMatch.WriteEndElement();
                    xmlSpeechMatch.WriteEndDocument();
                    xmlSpeechMatch.Close();
                }
                catch (Exception ex)
                {
                    // The failed pass's files are closed, so that a retry can create them again.
                    foreach (FileStream fs in new FileStream[] { fsSpeechMatch, fsSpeechLib, fsSpeechLibSub })
                    {
                        if (fs != null)
                        {
                            fs.Close();
                        }
                    }
                    // Cancel leaves the loop with whatever the failed pass had already written.
                    // Retry starts a new pass that recreates every file from scratch.
                    if (MessageBox.Show("An internal exception occured in xmlOps: " + ex.Message, "Saving", MessageBoxButtons.RetryCancel) == DialogResult.Cancel)
                    {
                        break;
                    }
                    // Pauses 500 ms before the next attempt.
                    System.Threading.Thread.Sleep(500);
                    continue;
                }
                // Reached only after a pass finishes without an exception.
                break;
            }
        }

        /// <summary>
        /// Like loadSpeechMatch, this appends to types without clearing it first.
        /// </summary>
        public static void loadTypes(ref LinkedList types)
        {
            try
            {
                InitializeTypes(ref types);
            }
            catch
            {
                MessageBox.Show("Failed to InitializeTypes()");
            }
        }

        /// <summary>
        /// The id and name of the most recent "nod" are carried to each following "prefix" element,
        /// which becomes one row. Example: a nod with id "3" and name "Mail", holding a prefix with
        /// words "open" and actionid "7", gives "3+Mail+open+7". A nod whose id is the empty string
        /// leaves the previous id and name in force. A prefix seen before any nod gets empty id and
        /// name.
        /// </summary>
        private static void InitializeTypes(ref LinkedList types)
        {
            string txtID = string.Empty;
            string txtName = string.Empty;
            XmlTextReader xmlFile = null;
            try
            {
                xmlFile = new XmlTextReader(xmlDocLocation + @"\XML Docs\_types.xml");
                xmlFile.XmlResolver = null;
                while (xmlFile.Read())
                {
                    switch (xmlFile.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (xmlFile.Name)
                            {
                                case "nod": //Types
                                    // GetAttribute returns null when id is missing; null is not
                                    // equal to "", so such a nod still replaces txtID and txtName,
                                    // and both then concatenate as empty.
                                    if (xmlFile.GetAttribute("id") != "")
                                    {
                                        txtID = xmlFile.GetAttribute("id");
                                        txtName = xmlFile.GetAttribute("name");
                                    }
                                    break;
                                case "prefix": //Prefix
                                    types.Add(txtID
                                        + "+" + txtName
                                        + "+" + xmlFile.GetAttribute("words")
                                        + "+" + xmlFile.GetAttribute("actionid"));
                                    break;
                            }
                            break;
                    }
                }
                xmlFile.Close();
            }
            catch
            {
                if (xmlFile != null)
                {
                    xmlFile.Close();
                }
                // As with the other readers, rows read before the error stay in the list.
                MessageBox.Show("InitTypes Error: ");
            }
        }

        /// <summary>
        /// Rows are written as one nod per run of equal ids, each holding a prefix element per row.
        /// The nod's name comes from the first row of the run. Example: "3+Mail+open+7",
        /// "3+Mail+read+8", "4+Web+search+9" give a nod "3" with two prefixes and a nod "4" with
        /// one. If the same id appears in two separate runs, it is written as two nods.
        /// </summary>
        public static void SaveTypes(ref LinkedList types)
        {
            FileStream xWrite = null;
            try
            {
                string[] arrayLine;
                // FileMode.Create empties the file before writing, so an exception partway through
                // leaves only what was written up to that point.
                xWrite = new FileStream(xmlDocLocation + @"\XML Docs\_types.xml", FileMode.Create, FileAccess.Write);
                StreamWriter s = new StreamWriter(xWrite);
                string lastTypeWrite = "";
                XmlTextWriter xmlTree = new XmlTextWriter(s);
                //Formatting makes the file newline after nodes
                xmlTree.Formatting = Formatting.Indented;

                xmlTree.WriteStartDocument();
                xmlTree.WriteStartElement("Types");
                foreach (string typeRow in types)
                {
                    arrayLine = typeRow.Split('+');
                    // lastTypeWrite starts as "", so no nod is closed before the first one. A row
                    // whose id is empty matches that start value, so no nod is opened for it and
                    // its prefix is written straight under Types.
                    if (lastTypeWrite != "" && lastTypeWrite != arrayLine[0])
                    {
                        xmlTree.WriteEndElement();
                    }
                    if (lastTypeWrite != arrayLine[0])
                    {
                        xmlTree.WriteStartElement("nod");
                        xmlTree.WriteStartAttribute("id");
                        xmlTree.WriteString(arrayLine[0]);
                        xmlTree.WriteEndAttribute();
                        xmlTree.WriteStartAttribute("name");
                        xmlTree.WriteString(arrayLine[1]);
                        xmlTree.WriteEndAttribute();
                        lastTypeWrite = arrayLine[0];
                    }
                    xmlTree.WriteStartElement("prefix");
                    xmlTree.WriteStartAttribute("words");
                    xmlTree.WriteString(arrayLine[2]);
                    xmlTree.WriteEndAttribute();
                    xmlTree.WriteStartAttribute("actionid");
                    xmlTree.WriteString(arrayLine[3]);
                    xmlTree.WriteEndAttribute();
                    xmlTree.WriteEndElement();
                }
                // This closes the last open nod, or Types when the list is empty. WriteEndDocument
                // closes whatever element is still open.
                xmlTree.WriteEndElement();
                xmlTree.WriteEndDocument();
                xmlTree.Close();
            }
            catch (Exception ex)
            {
                if (xWrite != null)
                {
                    xWrite.Close();
                }
                MessageBox.Show("Failed to write to XML: " + ex.Message);
            }
        }

        /// <summary>
        /// Appends to settings without clearing it. Reading may also change Language.
        /// </summary>
        public static void loadSettings(ref LinkedList settings)
        {
            try
            {
                InitializeSettings(ref settings);
            }
            catch
            {
                MessageBox.Show("Failed to InitializeSettings()");
            }
        }

        /// <summary>
        /// Each "nod" element becomes a "name+value+activated" row. A setting named "language" also
        /// sets Language. Example: name "language", value "fr-FR", activated "1" gives the row
        /// "language+fr-FR+1", and later saves write the main grammar as _spchlib-fr.grxml with
        /// rule id "fr".
        /// </summary>
        private static void InitializeSettings(ref LinkedList settings)
        {
            XmlTextReader xmlFile = null;
            try
            {
                xmlFile = new XmlTextReader(xmlDocLocation + @"\XML Docs\_appsettings.xml");
                xmlFile.XmlResolver = null;
                while (xmlFile.Read())
                {
                    switch (xmlFile.NodeType)
                    {
                        case XmlNodeType.Element:
                            switch (xmlFile.Name)
                            {
                                case "nod":
                                    settings.Add(xmlFile.GetAttribute("name")
                                        + "+" + xmlFile.GetAttribute("value")
                                        + "+" + xmlFile.GetAttribute("activated"));
                                    if (xmlFile.GetAttribute("name") == "language")
                                    {
                                        // The value is assigned as read. SaveLibrary later needs
                                        // it to have at least two characters.
                                        Language = xmlFile.GetAttribute("value");
                                    }
                                    break;
                            }
                            break;
                    }
                }
                xmlFile.Close();
            }
            catch
            {
                if (xmlFile != null)
                {
                    xmlFile.Close();
                }
                MessageBox.Show("InitializeSettings Error: ");
            }
        }

        /// <summary>
        /// Writes each row as a "nod" element in list order. Language is not changed here, even
        /// when the list holds a language row, until settings are read again.
        /// </summary>
        public static void SaveSettings(ref LinkedList settings)
        {
            FileStream xWrite = null;
            try
            {
                string[] arrayLine;
                // FileMode.Create empties the file before writing, so a failure leaves a partial
                // file. Each row needs three '+' fields, or the index of field 2 throws and the
                // message below is shown.
                xWrite = new FileStream(xmlDocLocation + @"\XML Docs\_appsettings.xml", FileMode.Create, FileAccess.Write);
                StreamWriter s = new StreamWriter(xWrite);
                XmlTextWriter xmlTree = new XmlTextWriter(s);
                xmlTree.Formatting = Formatting.Indented;

                xmlTree.WriteStartDocument();
                xmlTree.WriteStartElement("Settings");
                foreach (string settingRow in settings)
                {
                    arrayLine = settingRow.Split('+');
                    xmlTree.WriteStartElement("nod");
                    xmlTree.WriteStartAttribute("name");
                    xmlTree.WriteString(arrayLine[0]);
                    xmlTree.WriteEndAttribute();
                    xmlTree.WriteStartAttribute("value");
                    xmlTree.WriteString(arrayLine[1]);
                    xmlTree.WriteEndAttribute();
                    xmlTree.WriteStartAttribute("activated");
                    xmlTree.WriteString(arrayLine[2]);
                    xmlTree.WriteEndAttribute();
                    xmlTree.WriteEndElement();
                }
                xmlTree.WriteEndElement();
                xmlTree.WriteEndDocument();
                // Close flushes the writer and closes the underlying stream, so xWrite needs
                // closing only on the error path.
                xmlTree.Close();
            }
            catch (Exception ex)
            {
                if (xWrite != null)
                {
                    xWrite.Close();
                }
                MessageBox.Show("Failed to write to XML: " + ex.Message);
            }
        }
    }
}
