/*
 * xUnit tests for the XML form of the quest data types. One checks the text a new Quest and
 * QuestGroup start with. One round-trips a fully filled log through a temporary file and checks
 * each field, plus how the enum is written. One reads an older-format sample through QuestLog_0_2
 * and shows that the same sample read as QuestLog has a null Version.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Serialization;
using Xunit;

namespace QuestTracker.Data.Tests
{
    public class QuestLogTests
    {
        /// <summary>
        /// A log in the older format: lower-case collapsed, one CompleteDate, no Version.
        /// </summary>
        private const string OldLog = @"<QuestLog>
  <Groups>
    <QuestGroup>
      <collapsed>true</collapsed>
      <Name>Chores</Name>
      <Quests>
        <Quest>
          <Name>Sweep</Name>
          <StartDate>2009-05-01T10:00:00</StartDate>
          <CompleteDate>2009-05-02T11:30:00</CompleteDate>
          <Completed>true</Completed>
        </Quest>
      </Quests>
    </QuestGroup>
    <QuestGroup>
      <collapsed>false</collapsed>
      <Name>Errands</Name>
    </QuestGroup>
  </Groups>
</QuestLog>";

        [Fact]
        public void NewQuestAndGroupTakeTheirTextFromTheResourceFile()
        {
            // These strings are the values a freshly constructed object carries, and the
            // older-format test expects the same description default.
            Quest quest = new Quest();
            Assert.Equal("New Quest", quest.Name);
            Assert.Equal("No description.", quest.Description);
            Assert.Equal("New Group", new QuestGroup().Name);
        }

        [Fact]
        public void SavedLogReadsBackWithEverything()
        {
            QuestLog log = new QuestLog();
            // A fixed string, not the assembly version, keeps the assertion below independent of
            // the build.
            log.Version = "1.0.0.0";
            log.ShowCompletedQuests = true;
            QuestGroup group = new QuestGroup();
            group.Name = "Daily";
            group.Collapsed = true;
            Quest quest = new Quest();
            quest.Name = "Water plants";
            quest.Description = "Both windows";
            quest.StartDate = new DateTime(2026, 1, 2, 3, 4, 5);
            quest.Completed = true;
            quest.Recurring = true;
            quest.CompleteDates.Add(new DateTime(2026, 1, 3, 8, 0, 0));
            quest.CompleteDates.Add(new DateTime(2026, 1, 4, 9, 30, 0));
            quest.Schedule.StartDate = new DateTime(2026, 1, 2, 6, 0, 0);
            quest.Schedule.Frequency = 3;
            quest.Schedule.Unit = RecurrenceUnit.Hours;
            group.Quests.Add(quest);
            // The second quest is left at its defaults so the last assertion can check that its
            // CompleteDates reads back empty rather than picking up the first quest's dates.
            group.Quests.Add(new Quest());
            log.Groups.Add(group);

            // GetTempFileName creates an empty file, and File.Create then overwrites it.
            string path = Path.GetTempFileName();
            XmlSerializer serializer = new XmlSerializer(typeof(QuestLog));
            using (FileStream stream = File.Create(path))
            {
                serializer.Serialize(stream, log);
            }
            // The raw XML is loaded separately so the test can check what was written on disk, not
            // only what reads back.
            XDocument written = XDocument.Load(path);
            QuestLog read;
            using (FileStream stream = File.OpenRead(path))
            {
                read = (QuestLog)serializer.Deserialize(stream);
            }
            File.Delete(path);

            // XmlSerializer writes the enum by its member name, so the element holds "Hours"
            // rather than a number.
            Assert.Equal("Hours", written.XPathSelectElement("/QuestLog/Groups/QuestGroup/Quests/Quest/Schedule/Unit").Value);
            Assert.Equal("1.0.0.0", read.Version);
            Assert.True(read.ShowCompletedQuests);
            QuestGroup readGroup = Assert.Single(read.Groups);
            Assert.Equal("Daily", readGroup.Name);
            Assert.True(readGroup.Collapsed);
            Assert.Equal(2, readGroup.Quests.Count);
            Quest readQuest = readGroup.Quests[0];
            Assert.Equal("Water plants", readQuest.Name);
            Assert.Equal("Both windows", readQuest.Description);
            // DateTime equality compares ticks; the values here have whole seconds, so the round
            // trip must keep them exactly.
            Assert.Equal(quest.StartDate, readQuest.StartDate);
            Assert.True(readQuest.Completed);
            Assert.True(readQuest.Recurring);
            // Assert.Equal on the two lists compares them element by element, in order, so both
            // dates and their order must survive.
            Assert.Equal(quest.CompleteDates, readQuest.CompleteDates);
            Assert.Equal(quest.Schedule.StartDate, readQuest.Schedule.StartDate);
            Assert.Equal(3, readQuest.Schedule.Frequency);
            Assert.Equal(RecurrenceUnit.Hours, readQuest.Schedule.Unit);
            Assert.Empty(readGroup.Quests[1].CompleteDates);
        }

        [Fact]
        public void OlderFormatLogReadsThroughQuestLog_0_2()
        {
            // Reading from a StringReader keeps this test off the file system.
            QuestLog_0_2 log = (QuestLog_0_2)new XmlSerializer(typeof(QuestLog_0_2)).Deserialize(new StringReader(OldLog));

            Assert.Equal(2, log.Groups.Count);
            Assert.Equal("Chores", log.Groups[0].Name);
            Assert.True(log.Groups[0].collapsed);
            Assert.False(log.Groups[1].collapsed);
            Quest_0_2 quest = Assert.Single(log.Groups[0].Quests);
            Assert.Equal("Sweep", quest.Name);
            // OldLog has no Description element, so this value comes from the Quest_0_2 default
            // and not from the XML.
            Assert.Equal("No description.", quest.Description);
            Assert.Equal(new DateTime(2009, 5, 2, 11, 30, 0), quest.CompleteDate);
            Assert.True(quest.Completed);
            // Read as a QuestLog, the same file has no Version, which is how callers tell the formats apart.
            Assert.Null(((QuestLog)new XmlSerializer(typeof(QuestLog)).Deserialize(new StringReader(OldLog))).Version);
        }
    }
}
