/*
 * Drives the real timer window through reflection and checks what a user would see: controls are
 * found by Name, private event handlers are invoked directly, and each call to the tick handler
 * stands for one second. xUnit builds a new test object for every test, so each test gets a fresh
 * shown form, and Dispose releases it afterwards. Message boxes raised during a tick or a close
 * are answered by a Box created beforehand. A Box polls from a WinForms timer, which only fires
 * while a message loop runs, such as the modal loop of the box it is waiting for.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Timer.Tests
{
    /// <summary>
    /// Drives the real TimerForm as Program starts it: controls by Name, buttons clicked,
    /// keys through the form's key handler, one Tick a simulated second.
    /// </summary>
    public class TimerFormTests : IDisposable
    {
        /// <summary>
        /// Reflection needs these flags to reach the form's private fields and handlers.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly TimerForm _form = new TimerForm();

        public TimerFormTests()
        {
            _form.Show();
        }

        public void Dispose()
        {
            _form.Dispose();
        }

        private T Get<T>(string name) where T : Control
        {
            // Find searches nested child controls too; Single throws if the name matches no
            // control or more than one, so a renamed control fails the test at once.
            return (T)_form.Controls.Find(name, true).Single();
        }

        private T Component<T>(string name)
        {
            // GetField returns null for an unknown name, so a misspelt component name ends in a
            // NullReferenceException.
            return (T)typeof(TimerForm).GetField(name, Private).GetValue(_form);
        }

        private System.Windows.Forms.Timer InnerTimer => Component<System.Windows.Forms.Timer>("TInnerTimer");

        private string TextOf(string name)
        {
            return Get<Control>(name).Text;
        }

        private void Handle(string handler, EventArgs e)
        {
            // The form is passed as the sender, and the handler runs synchronously on the test
            // thread.
            typeof(TimerForm).GetMethod(handler, Private).Invoke(_form, new object[] { _form, e });
        }

        private void Press(Keys keys)
        {
            Handle("TimerForm_KeyDown", new KeyEventArgs(keys));
        }

        private void Tick(int seconds)
        {
            for (int i = 0; i < seconds; i++)
            {
                // The handler is called directly, so the timer's real interval never matters and
                // 61 calls take no real time.
                Handle("TInnerTimer_Tick", EventArgs.Empty);
            }
        }

        private void Start(string minutes, string reason = "")
        {
            Get<Control>("TBMinutes").Text = minutes;
            // The reason is always written, so the default "" clears any earlier text.
            Get<Control>("TBReason").Text = reason;
            Get<Button>("BStart").PerformClick();
        }

        /// <summary>Answers the next message box with a button, as a user would, and keeps what it said.</summary>
        private sealed class Box
        {
            public string Caption, Message;

            public Box(string button)
            {
                var poll = new System.Windows.Forms.Timer { Interval = 50 };
                poll.Tick += (s, e) =>
                {
                    // The box is matched by the name of its runtime type, because its title and
                    // text are read from it only after it is found.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null)
                    {
                        return;
                    }
                    // The poller stops itself before clicking, so it answers at most one box.
                    poll.Dispose();
                    Caption = box.Text;
                    Message = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
                    box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                };
                poll.Start();
            }
        }

        [Fact]
        public void StartOpensTheWindowWithItsTrayIcon()
        {
            Assert.Equal("Timer", _form.Text);
            Assert.True(_form.Visible);
            Assert.True(Component<NotifyIcon>("NITimer").Visible);
            Assert.NotNull(Component<NotifyIcon>("NITimer").Icon);
        }

        [Fact]
        public void MinutesCountDownEachTick()
        {
            Start("2", new string('r', 41));
            Assert.Equal("Remain:00:02:00", TextOf("LStatus"));
            Assert.StartsWith("Start time:", TextOf("LStartTime"));
            Assert.True(Get<Button>("BPause").Enabled);

            Tick(2);
            Assert.Equal("Remain:00:01:58", TextOf("LStatus"));
            Assert.Equal("Past:00:00:02", TextOf("LTimePassed"));
            // The tray text keeps 40 of the 41 reason characters and appends "..." and the
            // remaining time.
            Assert.Equal(new string('r', 40) + "... (Remain:00:01:58)", Component<NotifyIcon>("NITimer").Text);
        }

        [Theory]
        [InlineData(1, 0, 59)]
        [InlineData(-1, 22, 59)]
        public void ClockTimeCountsToItTodayOrTomorrow(int hoursFromNow, int hours, int minutes)
        {
            DateTime target = DateTime.Now.AddHours(hoursFromNow);
            Get<Control>("TBTime_Hour").Text = target.Hour.ToString();
            Get<Control>("TBTime_Minute").Text = target.Minute.ToString();
            Get<Button>("BStart").PerformClick();

            // Worked case: one hour ahead gives between 00:59 and 01:00 remaining, because the
            // seconds already past in the current minute are lost. One hour back falls on the next
            // day, so about 23 hours remain, from 22:59 up to 23:00.
            TimeSpan remain = TimeSpan.Parse(TextOf("LStatus").Substring("Remain:".Length));
            Assert.InRange(remain, new TimeSpan(hours, minutes, 0), new TimeSpan(hours + 1, 0, 0));
        }

        [Fact]
        public void BadInputStartsNothing()
        {
            // The three inputs are: all fields empty, zero minutes, and an hour given with no
            // minute.
            foreach (var input in new[] { new[] { "", "", "" }, new[] { "0", "", "" }, new[] { "5", "10", "" } })
            {
                Get<Control>("TBMinutes").Text = input[0];
                Get<Control>("TBTime_Hour").Text = input[1];
                Get<Control>("TBTime_Minute").Text = input[2];
                Press(Keys.Return);

                Assert.Equal("Notice your input!Number required!", TextOf("LStatus"));
                Assert.False(InnerTimer.Enabled);
                Assert.False(Get<Button>("BPause").Enabled);
                Assert.True(_form.Visible);
            }
        }

        [Fact]
        public void PauseAndGoOn()
        {
            Start("1");
            Get<Button>("BPause").PerformClick();
            Assert.Equal("GoOn", TextOf("BPause"));
            Assert.False(InnerTimer.Enabled);

            Get<Button>("BPause").PerformClick();
            Assert.Equal("Pause", TextOf("BPause"));
            Assert.True(InnerTimer.Enabled);
        }

        [Fact]
        public void BackGroundEscAndTrayDoubleClickHideAndShow()
        {
            var doubleClick = new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0);
            Get<Button>("BBackground").PerformClick();
            Assert.False(_form.Visible);

            Handle("NITimer_MouseDoubleClick", doubleClick);
            Assert.True(_form.Visible);
            // Showing the window again puts the focus on the minutes box.
            Assert.Same(Get<Control>("TBMinutes"), _form.ActiveControl);

            Press(Keys.Escape);
            Assert.False(_form.Visible);

            // Two double-clicks in a row leave the window hidden, which shows that each
            // double-click toggles visibility.
            Handle("NITimer_MouseDoubleClick", doubleClick);
            Handle("NITimer_MouseDoubleClick", doubleClick);
            Assert.False(_form.Visible);
        }

        [Fact]
        public void EnterStartsAndHides()
        {
            Get<Control>("TBMinutes").Text = "3";
            Press(Keys.Return);

            Assert.False(_form.Visible);
            Assert.True(InnerTimer.Enabled);
            Assert.Equal("Remain:00:03:00", TextOf("LStatus"));
        }

        [Fact]
        public void TimeOverWarnsWithTheReasonAndShowsTheWindowAgain()
        {
            Start("1", "Rest your eyes");
            Get<Button>("BBackground").PerformClick();
            // The Box must exist before the ticks, because the warning box opens during the final
            // tick.
            var box = new Box("OK");
            // Sixty ticks use up the minute; the extra tick carries the count past zero.
            Tick(61);

            Assert.Equal("Warning", box.Caption);
            Assert.Equal("Time you set is over!!!\r\nReason:Rest your eyes", box.Message);
            Assert.True(_form.Visible);
            Assert.False(InnerTimer.Enabled);
        }

        [Fact]
        public void TimeOverWithCloseMeClosesTheProgram()
        {
            Get<CheckBox>("CBCloseMe").Checked = true;
            Start("1");
            var box = new Box("OK");
            Tick(61);

            Assert.Equal("Time you set is over!!!", box.Message);
            // With the close box checked, time over disposes the form instead of showing it again.
            Assert.True(_form.IsDisposed);
        }

        [Fact]
        public void CtrlEnterStartsTheSameCountdownAgainAtTimeOver()
        {
            Get<Control>("TBMinutes").Text = "1";
            Press(Keys.Return | Keys.Control);
            // Each round checks that time over warns and then restarts the same one-minute count,
            // with the timer still running.
            for (int round = 0; round < 2; round++)
            {
                var box = new Box("OK");
                Tick(61);
                Assert.Equal("Warning", box.Caption);
                Assert.Equal("Remain:00:01:00", TextOf("LStatus"));
                Assert.True(InnerTimer.Enabled);
            }
            // The window stays hidden through both rounds.
            Assert.False(_form.Visible);
        }

        [Fact]
        public void ClosingWhileTimeRemainsAsksFirst()
        {
            Start("1");
            // Cancel must leave the form open, while OK on the second close lets it be disposed.
            var box = new Box("Cancel");
            _form.Close();
            Assert.Equal("Confirm", box.Caption);
            Assert.Equal("Are you ture to exit?", box.Message);
            Assert.False(_form.IsDisposed);

            box = new Box("OK");
            _form.Close();
            Assert.True(_form.IsDisposed);
        }

        [Fact]
        public void ShutDownAtTimeOverClosesAndAsksCmdToShutDown()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // The search climbs from the build output folder towards the root until it finds a
            // folder holding a stubs directory.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root);
            }
            string log = Path.GetTempFileName();
            // Putting the stubs folder first on PATH makes a program there be found before any
            // other of the same name.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            // The temporary file named here is where the test then expects exactly one line, the
            // shutdown command.
            Environment.SetEnvironmentVariable("CMD_EXE_LOG", log);

            Get<CheckBox>("CBTurnOffPc").Checked = true;
            Start("1");
            Tick(61);

            Assert.True(_form.IsDisposed);
            // The command line shows a shutdown requested with a ten-second delay.
            Assert.Equal(new[] { "shutdown -s -t 10" }, File.ReadAllLines(log));
            File.Delete(log);
        }
    }
}
