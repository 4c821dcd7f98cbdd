/*
 * Defines the root object of the saved quest data. QuestLog holds a version string, a list of
 * QuestGroup objects and a flag for showing completed quests, while QuestLog_0_2 has no version
 * and holds QuestGroup_0_2 groups. Both map to a <QuestLog> root element, so one document root can
 * be deserialized into either type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuestTracker.Data
{
    /// <summary>
    /// This class holds a collection of quests.
    /// </summary>
    [XmlRoot("QuestLog")]
    public class QuestLog
    {
        #region Variables
        /// <summary>
        /// The constructor does not set Version, so it stays null until assigned or read from XML.
        /// </summary>
        private string m_version;
        private List<QuestGroup> m_groups;
        private bool m_showCompletedQuests;
        #endregion

        #region Properties
        public string Version
        {
            get { return m_version; }
            set { m_version = value; }
        }

        /// <summary>
        /// Each group is written as a &lt;QuestGroup&gt; element inside the &lt;Groups&gt; element.
        /// </summary>
        [XmlArrayItem("QuestGroup", typeof(QuestGroup))]
        public List<QuestGroup> Groups
        {
            get { return m_groups; }
            set { m_groups = value; }
        }

        public bool ShowCompletedQuests
        {
            get { return m_showCompletedQuests; }
            set { m_showCompletedQuests = value; }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public QuestLog()
        {
            this.Groups = new List<QuestGroup>();
            this.ShowCompletedQuests = false;
        }
        #endregion
    }

    /// <summary>
    /// Shares the root name with QuestLog but has no Version member, so a document's Version
    /// element has nothing to bind to here.
    /// </summary>
    [XmlRoot("QuestLog")]
    public class QuestLog_0_2
    {
        #region Variables        
        private List<QuestGroup_0_2> m_groups;
        private bool m_showCompletedQuests;
        #endregion

        #region Properties
               
        [XmlArrayItem("QuestGroup", typeof(QuestGroup_0_2))]
        public List<QuestGroup_0_2> Groups
        {
            get { return m_groups; }
            set { m_groups = value; }
        }

        public bool ShowCompletedQuests
        {
            get { return m_showCompletedQuests; }
            set { m_showCompletedQuests = value; }
        }
        #endregion

        #region Contruction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public QuestLog_0_2()
        {
            this.Groups = new List<QuestGroup_0_2>();
            this.ShowCompletedQuests = false;
        }
        #endregion
    }

}
