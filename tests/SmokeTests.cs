using System.Windows.Forms;
using Xunit;

namespace LorviRo.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void MessageBoxIsAnswered()
        {
            using (Dialogs d = Dialogs.Answer(DialogResult.Yes))
            {
                DialogResult r = ObvarelCommonSupport.ObvarelMessageBox.Show("hello", "t", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                Assert.Equal(DialogResult.Yes, r);
                Assert.Contains("hello", string.Join("|", d.Texts));
            }
        }

        [Fact]
        public void FormsLoad()
        {
            var f = new EquipCollectionTask();
            f.Show();
            Application.DoEvents();
            f.Close();
        }
    }
}
