/*
 * Gives the boxing text of the two services that each trainee type words differently.
 */
namespace TraineesObject
{
    /// <summary>
    /// A trainee of the boxing classes.
    /// </summary>
    public class BoxingTrainee : Trainee
    {
        public override string CoachingAdvisor()
        {
            return string.Format("Coaching Advisor: a boxing coach spars with {0} in {1} round session(s) a week.\n", FullName, NumCrousesPerWeek);
        }

        public override string Locker()
        {
            // Duration counts months, and both lines end in a newline so service texts can be
            // concatenated.
            return string.Format("Locker: a locker with gloves and hand wraps for {0}, {1} month(s).\n", FullName, Duration);
        }
    }
}
