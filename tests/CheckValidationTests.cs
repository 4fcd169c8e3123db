using Xunit;

namespace FitnessCenterWPF.Tests
{
    /// <summary>
    /// The date field's DateRule accepts only what CheckValidation.CheckDateString accepts, and
    /// CheckNameString answers true for a name it rejects.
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

        [Fact]
        public void NameMustBeTwoOrMoreWordsOfLettersInEveryWord()
        {
            Assert.False(CheckValidation.CheckNameString("Ann Lee"));
            Assert.True(CheckValidation.CheckNameString("Ann"));
            Assert.True(CheckValidation.CheckNameString("Ann3 Lee"));
        }
    }
}
