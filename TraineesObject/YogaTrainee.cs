/*
 * Gives the yoga text of the coaching and locker services; the inherited ToString and
 * MembershipEnd supply the rest of the trainee's services.
 */
namespace TraineesObject
{
    /// <summary>
    /// A trainee of the yoga classes.
    /// </summary>
    public class YogaTrainee : Trainee
    {
        public override string CoachingAdvisor()
        {
            // Weekly sessions come from NumCrousesPerWeek.
            return string.Format("Coaching Advisor: a yoga teacher guides {0} through {1} breathing and posture session(s) a week.\n", FullName, NumCrousesPerWeek);
        }

        public override string Locker()
        {
            return string.Format("Locker: a locker with a mat and a blanket for {0}, {1} month(s).\n", FullName, Duration);
        }
    }
}
