namespace itseccent.Tests
{
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class Form8Tests
    {
        // Runs Program.Main with a Timer that acts inside its message loop; false when the window had to be closed after 5 s.
        private static bool RunProgram(System.EventHandler onTick)
        {
            int ticks = 0;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += onTick;
            timer.Tick += delegate { if (++ticks == 100) Application.Exit(); };
            timer.Start();
            typeof(Form8).Assembly.EntryPoint.Invoke(null, null);
            timer.Dispose();
            return ticks < 100;
        }

        private static void Click(Form form, string name)
        {
            ((Button)typeof(Form8).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
        }

        [Fact]
        public void StartOpensForm8AndButton1ClosesIt()
        {
            Form shown = null;
            Assert.True(RunProgram(delegate
            {
                if (shown != null) return;
                shown = Application.OpenForms.Cast<Form>().Single();
                Click(shown, "button1");
            }));
            Assert.IsType<Form8>(shown);
            Assert.True(shown.IsDisposed);
        }

        [Theory]
        [InlineData("commandLink1")]
        [InlineData("commandLink2")]
        public void CommandLinkShowsEachServiceErrorAndClosesTheWindow(string commandLink)
        {
            Form8 form = null;
            int messageBoxes = 0;
            Assert.True(RunProgram(delegate
            {
                Form[] open = Application.OpenForms.Cast<Form>().ToArray();
                foreach (Form box in open.Where(f => !(f is Form8)))
                {
                    messageBoxes++;
                    box.Close();
                }
                if (form != null) return;
                form = open.OfType<Form8>().Single();
                // Clicked outside the Tick, since under Mono a Timer does not tick again while its Tick runs.
                form.BeginInvoke((MethodInvoker)delegate { Click(form, commandLink); });
            }));
            Assert.Equal(2, messageBoxes);
            Assert.True(form.IsDisposed);
        }
    }
}
