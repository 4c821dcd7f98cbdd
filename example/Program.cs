/*
 * Takes one path argument, exits with 1 and a usage line if there isn't exactly one, and otherwise
 * returns 0. If no file exists at the path, it writes an XML log holding one group with one
 * default quest, stamped with the data assembly's version. It then reads the file as a QuestLog
 * and uses a non-null Version to tell the current format from the older one. Older files are read
 * again as QuestLog_0_2, and their single CompleteDate becomes a list so that both formats print
 * through PrintQuest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using QuestTracker.Data;

namespace QuestTracker.Example
{
    /// <summary>
    /// Saves a new quest log where the file does not exist yet, then reads the file and prints it.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: dotnet run --project example -- LOG.xml");
                return 1;
            }
            string path = args[0];

            // An existing file is never overwritten; a log is only created when nothing is at the
            // path.
            if (!File.Exists(path))
            {
                QuestLog newLog = new QuestLog();
                // The Version set here is what the check further down relies on; without it, the
                // new file would be read down the older-format path.
                newLog.Version = typeof(QuestLog).Assembly.GetName().Version.ToString();
                QuestGroup newGroup = new QuestGroup();
                newGroup.Quests.Add(new Quest());
                newLog.Groups.Add(newGroup);
                // The using block closes the stream before Read opens the same file again.
                using (FileStream stream = File.Create(path))
                {
                    new XmlSerializer(typeof(QuestLog)).Serialize(stream, newLog);
                }
            }

            // For an older file this first read still works, but it gives a null Version, so the
            // file ends up deserialized twice.
            QuestLog log = (QuestLog)Read(path, typeof(QuestLog));
            if (log.Version != null)
            {
                foreach (QuestGroup group in log.Groups)
                {
                    Console.WriteLine("{0} (collapsed: {1})", group.Name, group.Collapsed);
                    foreach (Quest quest in group.Quests)
                    {
                        PrintQuest(quest.Name, quest.Description, quest.StartDate, quest.Completed, quest.CompleteDates);
                        // Only recurring quests print their schedule.
                        if (quest.Recurring)
                        {
                            Console.WriteLine("    every {0} {1} from {2}", quest.Schedule.Frequency, quest.Schedule.Unit, quest.Schedule.StartDate);
                        }
                    }
                }
                return 0;
            }

            // No Version: a log saved in the older format.
            QuestLog_0_2 oldLog = (QuestLog_0_2)Read(path, typeof(QuestLog_0_2));
            foreach (QuestGroup_0_2 group in oldLog.Groups)
            {
                Console.WriteLine("{0} (collapsed: {1})", group.Name, group.collapsed);
                foreach (Quest_0_2 quest in group.Quests)
                {
                    // DateTime.MinValue, the default for an unset DateTime, counts as no
                    // completion date, so such a quest prints no "completed on" line.
                    List<DateTime> completeDates = new List<DateTime>();
                    if (quest.CompleteDate != DateTime.MinValue)
                    {
                        completeDates.Add(quest.CompleteDate);
                    }
                    PrintQuest(quest.Name, quest.Description, quest.StartDate, quest.Completed, completeDates);
                }
            }
            return 0;
        }

        /// <summary>
        /// A new serializer and stream are made for each call, and the caller casts the result to
        /// the type it passed in.
        /// </summary>
        private static object Read(string path, Type type)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return new XmlSerializer(type).Deserialize(stream);
            }
        }

        /// <summary>
        /// Takes plain values rather than a quest object so that Quest and Quest_0_2 can share the
        /// same output.
        /// </summary>
        private static void PrintQuest(string name, string description, DateTime startDate, bool completed, List<DateTime> completeDates)
        {
            Console.WriteLine("  {0}: {1}", name, description);
            Console.WriteLine("    started {0}, completed: {1}", startDate, completed);
            foreach (DateTime completeDate in completeDates)
            {
                Console.WriteLine("    completed on {0}", completeDate);
            }
        }
    }
}
