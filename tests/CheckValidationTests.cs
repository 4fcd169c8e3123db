using Xunit;

namespace FitnessCenterWPF.Tests
{
    /// <summary>
    /// The date field's DateRule accepts only what CheckValidation.CheckDateString accepts.
    /// </summary>
    public class CheckValidationTests
    {
        [Fact]
        public void DateMustBeExactlyMonthDayYearWithDashes()
        {
            Assert.True(CheckValidation.CheckDateString("03-05-2020"));
            Assert.False(CheckValidation.CheckDateString("3-5-2020"));
            Assert.False(CheckValidation.CheckDateString("03/05/2020"));
            Assert.False(CheckValidation.CheckDateString(""));
            Assert.False(CheckValidation.CheckDateString(null));
        }
    }
}
