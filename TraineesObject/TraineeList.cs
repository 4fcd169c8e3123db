using System.Collections.Generic;

namespace TraineesObject
{
    /// <summary>
    /// The registered trainees, saved to and loaded from Trainee.xml with XmlSerializer.
    /// </summary>
    public class TraineeList
    {
        List<Trainee> traineeLists = new List<Trainee>();

        public List<Trainee> TraineeLists { get => traineeLists; set => traineeLists = value; }

        public void Add(Trainee trainee)
        {
            traineeLists.Add(trainee);
        }

        public void Clear()
        {
            traineeLists.Clear();
        }
    }
}
