/*
 * Runs a countdown that ends after a number of minutes or at the next occurrence of a clock time,
 * then shows a message, closes the form, restarts or runs a shutdown command. StartTimer reads the
 * inputs through GetLeftTimeSpan and enables the one-second timer; each tick decrements _ts and
 * refreshes the labels and tray tooltip until _ts drops below zero, when TimeOver runs.
 * FormClosing asks for confirmation only while _ts is zero or positive, so closes after time-over
 * skip the prompt.
 */
using System;
using System.Windows.Forms;

namespace Timer
{
    public partial class TimerForm : Form
    {
        /// <summary>
        /// Remaining time: zero before any start, and -1 s once TimeOver has fired, until the next
        /// start.
        /// </summary>
        private TimeSpan _ts;
		private TimeSpan _tsPassed = TimeSpan.Zero;
    	/// <summary>
    	/// True only when started with Ctrl+Enter; TimeOver then restarts instead of showing the
    	/// form.
    	/// </summary>
    	private bool _autoContinue;

        public TimerForm()
        {
            InitializeComponent();
        }

        private void TInnerTimer_Tick(object sender, EventArgs e)
        {
            // Decrementing before the check means a 5-minute run shows Remain 00:00:00 on tick 300
            // and reaches TimeOver on tick 301, with _ts at -1 s.
            _ts = _ts.Subtract(TimeSpan.FromSeconds(1));
        	_tsPassed += TimeSpan.FromSeconds(1);

        	if (_ts.TotalSeconds >= 0)
            {
                string reason = TBReason.Text;
                // Cuts the reason to 40 characters plus "..." to keep the tray tooltip short.
                if (!string.IsNullOrEmpty(reason) && reason.Length>40)
                {
                    reason = reason.Substring(0, 40) + "...";
                }

                LStatus.Text = "Remain:" + _ts.ToString();
                NITimer.Text = reason + " (Remain:" + _ts + ")";
                LTimePassed.Text = "Past:" + _tsPassed.ToString();
            }
            else
            {
                TimeOver();
            }
        }

        private void BStart_Click(object sender, EventArgs e)
        {
            StartTimer(false);
        }

        private void BPause_Click(object sender, EventArgs e)
        {
            // The caption is the state, so the case strings must match the Text values set here
            // and in the designer exactly.
            switch (BPause.Text)
            {
                case "Pause":
                    {
                        BPause.Text = "GoOn";
                        TInnerTimer.Enabled = false;
                        break;
                    }
                case "GoOn":
                    {
                        BPause.Text = "Pause";
                        TInnerTimer.Enabled = true;
                        break;
                    }
            }
        }

        private void BBackground_Click(object sender, EventArgs e)
        {
            HideMe();
        }

        private void NITimer_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!Visible)
            {
                TBMinutes.Select();
                ShowMe();
            }
            else
            {
                HideMe();
            }
        }

        private void TimerForm_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    HideMe();
                    e.Handled = true;
                    break;
                // Ctrl+Enter starts in auto-restart mode; the form hides only on valid input,
                // otherwise it stays visible with the error in LStatus.
                case Keys.Return:
                    {
                        if (StartTimer(e.Control))
                        {
                            HideMe();
                            e.Handled = true;
                        }
                        break;
                    }
            }
        }

        private void TimerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Before any start _ts is zero, so closing still asks; after time-over _ts is negative
            // and the form closes silently.
            if (e.CloseReason == CloseReason.UserClosing && _ts.TotalSeconds >=0)
            {
                DialogResult dr = MessageBox.Show("Are you ture to exit?", "Confirm", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (dr != DialogResult.OK)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <param name="autoContinue">whether autostart timemer when timeout</param>
        /// <returns> true=continue, false=failed</returns>
        private bool StartTimer(bool autoContinue)
        {
        	_autoContinue = autoContinue;
            try
            {
                _ts = GetLeftTimeSpan(); 
				_tsPassed = TimeSpan.Zero;
			}
			catch
			{
				// Any parse or range error from GetLeftTimeSpan lands here, leaving a running
				// countdown untouched.
				LStatus.Text = "Notice your input!Number required!";
				return false;
			}

            LStartTime.Text = "Start time:" + DateTime.Now.ToString();
            LStatus.Text = "Remain:" + _ts.ToString();
            TInnerTimer.Enabled = true;
            BPause.Enabled = true;
            return true;
        }

        /// <summary>
        /// 时间已完
        /// </summary>
        private void TimeOver()
        {
            // Stops ticking first: MessageBox.Show below keeps pumping messages, so a live timer
            // would re-enter TimeOver every second.
            TInnerTimer.Enabled = false;

            if (CBTurnOffPc.Checked)
            {
                // _ts is negative here, so Close skips the prompt; the command then schedules
                // shutdown in 10 seconds, waited on for at most 60 ms.
                Close();
                ExecuteDosCommand("shutdown -s -t 10", 60);
            }
            else
            {
                string message = "Time you set is over!!!";
                if (!string.IsNullOrEmpty(TBReason.Text))
                {
                    message += "\r\nReason:";
                    message += TBReason.Text;
                }

                MessageBox.Show(message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                
                if (CBCloseMe.Checked)
                {
                    Close();
                }
                else if (_autoContinue )
                {
                    // Re-reads the inputs: minutes mode repeats the same span, and clock mode
                    // lands on the same time tomorrow.
                    StartTimer(true);
                }
                else
                {
                    ShowMe();
                    TBMinutes.Focus();
                }
            }
        }

        private void ShowMe()
        {
            Visible = true;
        }

        private void HideMe()
        {
            Visible = false;
        }

        private TimeSpan GetLeftTimeSpan()
        {
            // A non-empty hour field selects clock mode; an empty minute field, an hour above 23
            // or a minute above 59 throws, which StartTimer reports.
            if (!string.IsNullOrEmpty(TBTime_Hour.Text))
            {
                int h = Convert.ToInt32(TBTime_Hour.Text.Trim());
                int m = Convert.ToInt32(TBTime_Minute.Text.Trim());
                DateTime now = DateTime.Now;
                DateTime target = new DateTime(now.Year, now.Month, now.Day, h, m, 0);
                TimeSpan ts = target - now;
                // A target already passed today moves to tomorrow: at 22:30:15.4 with 07:00
                // entered, -15:30:15.4 plus one day is 08:29:44.6, rounded to 08:29:45.
                if (ts.TotalMilliseconds < 0)
                {
                    ts = ts.Add(new TimeSpan(1,0,0,0));
                }

                ts = TimeSpan.FromSeconds(Math.Round(ts.TotalSeconds));
                return ts;
            }
            else
            {
                // An empty field throws FormatException, and zero is rejected, so the countdown
                // starts above zero.
                double minute = Convert.ToDouble(TBMinutes.Text);
                if (minute <=0)
                {
                    throw new Exception();
                }
                return TimeSpan.FromMinutes(minute);
            }
        }

        /// <param name="dosCommand">command</param>
        /// <param name="outtime">overtime value,num</param>
        public static string ExecuteDosCommand(string dosCommand, int outtime)
        {
            // Runs the command through cmd.exe without a window and returns its standard output,
            // or an empty string for an empty command or any failure; outtime is in milliseconds
            // and 0 waits without limit.
            string output = string.Empty;

            if (!string.IsNullOrEmpty(dosCommand))
            {
                System.Diagnostics.Process pc = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo si = new System.Diagnostics.ProcessStartInfo();

                si.FileName = "cmd.exe";
                si.Arguments = "/c" + dosCommand; 
                si.UseShellExecute = false; 
                si.RedirectStandardInput = false; 
                si.RedirectStandardOutput = true; 
                si.CreateNoWindow = true;

                pc.StartInfo = si;
                try
                {
                    if (pc.Start())
                    {
                        if (outtime == 0)
                        {
                            pc.WaitForExit();
                        }
                        else
                        {
                            pc.WaitForExit(outtime);
                        }

                        // With a timeout the process may still be running, and ReadToEnd then
                        // blocks until its output closes.
                        output = pc.StandardOutput.ReadToEnd();
                    }
                }
                catch
                { }
                finally
                {
                    if (pc!= null)
                    {
                        pc.Close();
                    }
                }
            }

            return output;
        }
    }
}
