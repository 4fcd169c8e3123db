namespace TraineesObject
{
    /// <summary>
    /// A row of the pending trainees grid: the entered fields, the chosen TraineeType name and the
    /// trainee built from them.
    /// </summary>
    public class CollectTraineeTypes
    {
        string fullName;
        string startOfDate;
        int duration;
        int numCrousesPerWeek;
        string type;
        Trainee innerTrainee;

        public string FullName { get => fullName; set => fullName = value; }
        public string StartOfDate { get => startOfDate; set => startOfDate = value; }
        public int Duration { get => duration; set => duration = value; }
        public int NumCrousesPerWeek { get => numCrousesPerWeek; set => numCrousesPerWeek = value; }
        public string Type { get => type; set => type = value; }
        public Trainee InnerTrainee { get => innerTrainee; set => innerTrainee = value; }
    }
}
