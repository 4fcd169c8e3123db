/*
 * Round-trips a mixed TraineeList through XmlSerializer and a temporary file. It checks that each
 * trainee comes back as its own subclass with the same summary, and that sorting orders the
 * trainees by name. The round trip depends on the XmlInclude attributes on Trainee, which let the
 * serializer handle the concrete members of a list typed as the abstract class.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using TraineesObject;
using Xunit;

namespace FitnessCenterWPF.Tests
{
    /// <summary>
    /// Register writes the TraineeList to Trainee.xml and Display reads it back and sorts it, both
    /// with XmlSerializer(typeof(TraineeList)).
    /// </summary>
    public class RegisterDisplayTests
    {
        [Fact]
        public void SavedTraineesComeBackAsTheirOwnTypesAndSortByName()
        {
            // The trainees are added out of name order so that the later Sort has work to do.
            TraineeList traineeList = new TraineeList();
            traineeList.Add(new YogaTrainee { FullName = "Dana Yu", StartOfDate = "01-15-2021", Duration = 6, NumCrousesPerWeek = 2 });
            traineeList.Add(new BoxingTrainee { FullName = "Bob Ray", StartOfDate = "02-01-2022", Duration = 12, NumCrousesPerWeek = 3 });
            traineeList.Add(new WeightliftingTrainee { FullName = "Carl Ode", StartOfDate = "03-10-2023", Duration = 24, NumCrousesPerWeek = 7 });
            traineeList.Add(new ZumbaTrainee { FullName = "Ann Lee", StartOfDate = "04-20-2024", Duration = 1, NumCrousesPerWeek = 1 });

            // A GUID file name keeps parallel runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            XmlSerializer xs = new XmlSerializer(typeof(TraineeList));
            TraineeList loaded;
            try
            {
                using (TextWriter textWriter = new StreamWriter(path))
                {
                    xs.Serialize(textWriter, traineeList);
                }
                using (TextReader textReader = new StreamReader(path))
                {
                    loaded = (TraineeList)xs.Deserialize(textReader);
                }
            }
            finally
            {
                // The finally block removes the file even when serializing or reading throws.
                File.Delete(path);
            }

            Assert.Equal(traineeList.TraineeLists.Select(t => t.GetType()), loaded.TraineeLists.Select(t => t.GetType()));
            // Comparing ToString output covers type, name, start date, duration and courses in one
            // check.
            Assert.Equal(traineeList.TraineeLists.Select(t => t.ToString()), loaded.TraineeLists.Select(t => t.ToString()));

            // List.Sort uses Trainee.CompareTo, which compares FullName with string.Compare.
            loaded.TraineeLists.Sort();

            Assert.Equal(new[] { "Ann Lee", "Bob Ray", "Carl Ode", "Dana Yu" }, loaded.TraineeLists.Select(t => t.FullName));
        }
    }
}
