using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using QuestTracker.Data.Properties;

namespace QuestTracker.Data
{
    /// <summary>
    /// This class stores basic data about a quest.
    /// </summary>
    public class Quest
    {
        #region Variables
        private string m_name;
        private string m_description;
        private DateTime m_startDate;
        /// <summary>
        /// Holds every completion, so a recurring quest can be finished many times; a single-run
        /// quest would normally hold at most one entry.
        /// </summary>
        private List<DateTime> m_completeDates;
        private bool m_completed;
        private bool m_recurring;
        private RecurrenceSchedule m_schedule = null;
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the name of the quest.
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Gets or sets the description of the quest.
        /// </summary>
        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        /// <summary>
        /// Gets or sets the date the quest was started.
        /// </summary>
        public DateTime StartDate
        {
            get { return m_startDate; }
            set { m_startDate = value; }
        }

        /// <summary>
        /// Gets or sets the dates when the quest was completed.
        /// </summary>
        public List<DateTime> CompleteDates
        {
            get { return m_completeDates; }
            set { m_completeDates = value; }
        }

        /// <summary>
        /// Gets or sets whether or not the quest is completed.
        /// </summary>
        public bool Completed
        {
            get { return m_completed; }
            set { m_completed = value; }
        }

        /// <summary>
        /// The Schedule is consulted only when this is true; false on a new quest.
        /// </summary>
        public bool Recurring
        {
            get { return m_recurring; }
            set { m_recurring = value; }
        }

        public RecurrenceSchedule Schedule
        {
            get { return m_schedule; }
            set { m_schedule = value; }
        }

        #endregion

        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public Quest()
        {
            // Default text comes from the resource file, so it follows the application's localized
            // strings.
            this.Name = Resources.DefaultQuestName;
            this.Description = Resources.DefaultQuestDescription;
            // Set from the local clock when the object is built; the XML reader builds the object
            // first and then overwrites this with the saved value.
            this.StartDate = DateTime.Now;
            // Starts empty; a quest that has never been completed has no entries.
            this.CompleteDates = new List<DateTime>();
            this.Completed = false;
            this.Recurring = false;
            // A schedule is created even for non-recurring quests, so Schedule is not null on a
            // newly built quest; Recurring decides whether it is used.
            this.Schedule = new RecurrenceSchedule();
        }
        #endregion
    }

    /// <summary>
    /// Older-format quest read from logs in the earlier format; it records at most one completion
    /// date.
    /// </summary>
    public class Quest_0_2
    {
        #region Variables
        private string m_name;
        private string m_description;
        private DateTime m_startDate;
        private DateTime m_completeDate;
        private bool m_completed;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the name of the quest.
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Gets or sets the description of the quest.
        /// </summary>
        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        /// <summary>
        /// Gets or sets the date the quest was started.
        /// </summary>
        public DateTime StartDate
        {
            get { return m_startDate; }
            set { m_startDate = value; }
        }

        /// <summary>
        /// Gets or sets the date the quest was completed.
        /// </summary>
        public DateTime CompleteDate
        {
            get { return m_completeDate; }
            set { m_completeDate = value; }
        }

        /// <summary>
        /// Gets or sets whether or not the quest is completed.
        /// </summary>
        public bool Completed
        {
            get { return m_completed; }
            set { m_completed = value; }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public Quest_0_2()
        {
            this.Name = Resources.DefaultQuestName;
            this.Description = Resources.DefaultQuestDescription;
            this.StartDate = DateTime.Now;
            // MinValue stands for "never completed" while Completed is false.
            this.CompleteDate = DateTime.MinValue;
            this.Completed = false;
        }
        #endregion
    }
}
