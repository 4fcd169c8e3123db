/*
 * Checks each trainee type's service text, the end date MembershipEnd derives and its fallback for
 * a badly formatted start. It also checks that ClassType values index the TraineeType names. All
 * four types get the same data, so only the type-specific wording can differ.
 */
using System;
using System.Linq;
using TraineesObject;
using Xunit;

namespace FitnessCenterWPF.Tests
{
    /// <summary>
    /// Services appends ToString(), CoachingAdvisor(), Locker() and MembershipEnd() for each
    /// pending trainee, after mapping the chosen type name back to a class.
    /// </summary>
    public class ServicesTests
    {
        [Fact]
        public void EachTypeGivesItsOwnServicesFromTheTraineesData()
        {
            Trainee[] trainees = { new ZumbaTrainee(), new BoxingTrainee(), new YogaTrainee(), new WeightliftingTrainee() };

            foreach (Trainee trainee in trainees)
            {
                trainee.FullName = "Ann Lee";
                // Plus 3 months, 11-30-2020 lands in February, which has no 30th day in 2021.
                // AddMonths clamps the day to 28, giving the 02-28-2021 end asserted below.
                trainee.StartOfDate = "11-30-2020";
                trainee.Duration = 3;
                trainee.NumCrousesPerWeek = 5;

                string services = trainee.ToString() + trainee.CoachingAdvisor() + trainee.Locker() + trainee.MembershipEnd();

                Assert.Contains(trainee.GetType().Name, services);
                Assert.Contains("11-30-2020", services);
                Assert.Contains("Ann Lee", trainee.CoachingAdvisor());
                Assert.Contains("5", trainee.CoachingAdvisor());
                Assert.Contains("Ann Lee", trainee.Locker());
                Assert.Contains("3", trainee.Locker());
                Assert.EndsWith("Membership Ends: 02-28-2021\n", services);
            }

            // Four distinct strings show that no two types share wording, even with identical
            // data.
            Assert.Equal(4, trainees.Select(t => t.CoachingAdvisor()).Distinct().Count());
            Assert.Equal(4, trainees.Select(t => t.Locker()).Distinct().Count());
        }

        [Fact]
        public void StartDateNotInTheFormatGivesNoEndDate()
        {
            // A yyyy-MM-dd date fails TryParseExact, so the fallback text comes back instead of an
            // end date.
            ZumbaTrainee trainee = new ZumbaTrainee { StartOfDate = "2020-11-30", Duration = 3 };

            Assert.Equal("Membership Ends: unknown, the start date is not MM-dd-yyyy\n", trainee.MembershipEnd());
        }

        [Fact]
        public void ClassTypeIndexesTheTypeNameTheCheckSwitchBuilds()
        {
            // Enum.GetNames returns the names in declaration order, so ClassType's ordinals must
            // match TraineeType's first three members.
            string[] traineeTypes = Enum.GetNames(typeof(TraineeType));

            Assert.Equal(new[] { "Zumba", "Boxing", "Yoga", "Weightlifting" }, traineeTypes);
            Assert.Equal("Zumba", traineeTypes[(int)ClassType.ZUMBA]);
            Assert.Equal("Boxing", traineeTypes[(int)ClassType.BOXING]);
            Assert.Equal("Yoga", traineeTypes[(int)ClassType.YOGA]);
        }
    }
}
