/*
 * Describes how often a quest repeats: a RecurrenceSchedule pairs a start date with a frequency
 * counted in minutes, hours or days.
 */
using System;
using System.Xml.Serialization;
using QuestTracker.Data.Properties;

namespace QuestTracker.Data
{
    /// <summary>
    /// XmlSerializer writes enum values by member name, so renaming a member changes how saved
    /// schedules read back.
    /// </summary>
    public enum RecurrenceUnit
    {
        Minutes,
        Hours,
        Days
    };

    public class RecurrenceSchedule
    {
        #region Variables
        private DateTime m_startDate;
        private int m_frequency;
        private RecurrenceUnit m_unit;
        #endregion

        #region Properties
        public DateTime StartDate
        {
            get { return m_startDate; }
            set { m_startDate = value; }
        }

        public int Frequency
        {
            get { return m_frequency; }
            set { m_frequency = value; }
        }

        public RecurrenceUnit Unit
        {
            get { return m_unit; }
            set { m_unit = value; }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Default constructor.
        /// </summary>
        public RecurrenceSchedule()
        {
            // These values equal the field defaults, since default(DateTime) is DateTime.MinValue
            // and Minutes is the zero member.
            this.StartDate = DateTime.MinValue;
            this.Frequency = 0;
            this.Unit = RecurrenceUnit.Minutes;
        }
        #endregion
    }
}
