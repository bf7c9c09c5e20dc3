/*
 * Checks that a new KuxunTrainForm shows its two interval inputs as five minutes. One shows hours,
 * minutes and seconds, the other only minutes and seconds, read from each input's private textBox.
 */
using System.Windows.Forms;
using DevComponents.Editors.DateTimeAdv;
using Xunit;

namespace LannoTia.Tests
{
    public class TrainTicketFormTests
    {
        [Fact]
        public void IntervalsShowFiveMinutesAsAnInterval()
        {
            KuxunTrainForm form = new KuxunTrainForm();

            Assert.Equal("00小时05分00秒", TestSupport.Field<TextBox>(TestSupport.Field<DateTimeInput>(form, "dateTimeInput1"), "textBox").Text);
            Assert.Equal("05分00秒", TestSupport.Field<TextBox>(TestSupport.Field<DateTimeInput>(form, "dateTimeInput2"), "textBox").Text);
        }
    }
}
