/*
 * Gives the weightlifting text of the coaching and locker services from the trainee's name, weekly
 * course count and membership months.
 */
namespace TraineesObject
{
    /// <summary>
    /// A trainee of the weightlifting classes.
    /// </summary>
    public class WeightliftingTrainee : Trainee
    {
        public override string CoachingAdvisor()
        {
            // NumCrousesPerWeek is read here as lifting days a week.
            return string.Format("Coaching Advisor: a strength coach writes {0} a lifting plan of {1} day(s) a week.\n", FullName, NumCrousesPerWeek);
        }

        public override string Locker()
        {
            return string.Format("Locker: a locker with a lifting belt and chalk for {0}, {1} month(s).\n", FullName, Duration);
        }
    }
}
