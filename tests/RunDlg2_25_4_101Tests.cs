using Xunit;

namespace SingleChannelECG.Tests
{
    /// <summary>The 201.12.4.101 run's DC offset stepping rule.</summary>
    public class RunDlg2_25_4_101Tests
    {
        [Theory]
        // Upward and downward steps.
        [InlineData(300, 100, 1000, 400)]
        [InlineData(-300, 100, -1000, -400)]
        [InlineData(-300, -100, -1000, -400)]
        // The last step stops exactly at the end point, and the end point stays.
        [InlineData(950, 100, 1000, 1000)]
        [InlineData(-950, -100, -1000, -1000)]
        [InlineData(1000, 100, 1000, 1000)]
        // A step whose sign points away from the end still moves towards it.
        [InlineData(300, -100, 1000, 400)]
        // A zero step does not move.
        [InlineData(300, 0, 1000, 300)]
        public void NextDCOffset_StepsTowardsEndWithoutOvershoot(int current, int step, int end, int expected)
        {
            Assert.Equal(expected, RunDlg2_25_4_101.NextDCOffset(current, step, end));
        }
    }
}
