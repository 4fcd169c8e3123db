namespace TraineesObject
{
    /// <summary>
    /// Classes with a type of their own; each value indexes the TraineeType name of the same class.
    /// </summary>
    public enum ClassType
    {
        ZUMBA,
        BOXING,
        YOGA
    }
}
