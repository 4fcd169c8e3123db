/*
 * Gives the Zumba text of the coaching and locker services, so a Zumba trainee reads differently
 * from the other three types.
 */
namespace TraineesObject
{
    /// <summary>
    /// A trainee of the Zumba dance classes.
    /// </summary>
    public class ZumbaTrainee : Trainee
    {
        public override string CoachingAdvisor()
        {
            return string.Format("Coaching Advisor: a Zumba instructor teaches {0} {1} dance routine(s) a week.\n", FullName, NumCrousesPerWeek);
        }

        public override string Locker()
        {
            return string.Format("Locker: a studio locker with towel service for {0}, {1} month(s).\n", FullName, Duration);
        }
    }
}
