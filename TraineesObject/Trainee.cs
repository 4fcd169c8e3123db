using System;
using System.Globalization;
using System.Xml.Serialization;

namespace TraineesObject
{
    /// <summary>
    /// A trainee of one of the four types. XmlInclude lets TraineeList save and load each concrete
    /// type as itself.
    /// </summary>
    [XmlInclude(typeof(ZumbaTrainee))]
    [XmlInclude(typeof(BoxingTrainee))]
    [XmlInclude(typeof(YogaTrainee))]
    [XmlInclude(typeof(WeightliftingTrainee))]
    public abstract class Trainee : IComparable<Trainee>
    {
        string fullName;
        string startOfDate;
        int duration;
        int numCrousesPerWeek;

        public string FullName { get => fullName; set => fullName = value; }

        /// <summary>
        /// The first day, as text in the MM-dd-yyyy format.
        /// </summary>
        public string StartOfDate { get => startOfDate; set => startOfDate = value; }

        /// <summary>
        /// The length of the membership in months.
        /// </summary>
        public int Duration { get => duration; set => duration = value; }

        public int NumCrousesPerWeek { get => numCrousesPerWeek; set => numCrousesPerWeek = value; }

        /// <summary>
        /// Orders by FullName, the same way OrderBy(trainee => trainee.FullName) does.
        /// </summary>
        public int CompareTo(Trainee other)
        {
            return string.Compare(FullName, other.FullName);
        }

        /// <summary>
        /// The summary that heads the trainee's services: type, name, start date, duration and
        /// courses a week, a line each.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Type: {0}\nFull Name: {1}\nStart Date: {2}\nDuration: {3} month(s)\n" +
                "Courses per Week: {4}\n", GetType().Name, FullName, StartOfDate, Duration, NumCrousesPerWeek);
        }

        public abstract string CoachingAdvisor();

        public abstract string Locker();

        /// <summary>
        /// A delegate computes the day the membership ends, StartOfDate plus Duration months. A
        /// start date that is not MM-dd-yyyy gives no end date.
        /// </summary>
        public string MembershipEnd()
        {
            Func<DateTime, int, DateTime> endOfMembership = (start, months) => start.AddMonths(months);

            DateTime startDate;

            if (!DateTime.TryParseExact(StartOfDate, "MM-dd-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out startDate))
            {
                return "Membership Ends: unknown, the start date is not MM-dd-yyyy\n";
            }

            return string.Format("Membership Ends: {0}\n",
                endOfMembership(startDate, Duration).ToString("MM-dd-yyyy", CultureInfo.InvariantCulture));
        }
    }
}
