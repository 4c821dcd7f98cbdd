/*
 * Defines the serializable shape of a named group of quests in two parallel forms: QuestGroup
 * holds Quest items plus a collapsed flag, and QuestGroup_0_2 holds Quest_0_2 items. Both are
 * plain property bags that XmlSerializer fills through a parameterless constructor and public
 * setters.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using QuestTracker.Data.Properties;

namespace QuestTracker.Data
{
    /// <summary>
    /// This class groups multiple Quests together.
    /// </summary>
    public class QuestGroup
    {        
        #region Variables
        private string m_name;
        private List<Quest> m_quests;
        private bool m_collapsed;
        #endregion

        #region Properties

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Each list entry is written as a &lt;Quest&gt; element; QuestGroup_0_2 uses the same
        /// element name, so one XML shape can be read into either type.
        /// </summary>
        [XmlArrayItem("Quest", typeof(Quest))]
        public List<Quest> Quests
        {
            get { return m_quests; }
            set { m_quests = value; }
        }

        public bool Collapsed
        {
            get { return m_collapsed; }
            set { m_collapsed = value; }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public QuestGroup()
        {
            // Collapsed is not assigned here and so starts false; Quests starts as an empty list
            // rather than null.
            this.Name = Resources.DefaultQuestGroupName;
            this.Quests = new List<Quest>();
        }
        #endregion
    }

    public class QuestGroup_0_2
    {
        /// <summary>
        /// As a public field it serializes under its own lowercase name, &lt;collapsed&gt;, which
        /// does not match the &lt;Collapsed&gt; element QuestGroup writes.
        /// </summary>
        public bool collapsed = false;
        
        #region Variables
        private string m_name;
        private List<Quest_0_2> m_quests;
        #endregion

        #region Properties

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        [XmlArrayItem("Quest", typeof(Quest_0_2))]
        public List<Quest_0_2> Quests
        {
            get { return m_quests; }
            set { m_quests = value; }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public QuestGroup_0_2()
        {
            this.Name = Resources.DefaultQuestGroupName;
            this.Quests = new List<Quest_0_2>();
        }
        #endregion
    }
}
