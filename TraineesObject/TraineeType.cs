namespace TraineesObject
{
    /// <summary>
    /// The four trainee types, in the order the combo boxes list them and the switches read them.
    /// </summary>
    public enum TraineeType
    {
        Zumba,
        Boxing,
        Yoga,
        Weightlifting
    }
}
