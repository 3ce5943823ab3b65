/*
 * Runs a single client window that talks to a local background service over .NET Remoting on TCP
 * port 60284, shows its current profile, status and progress, and lets the user start profiles or
 * open the settings. The constructor creates a machine-wide named mutex. Load tries to take that
 * mutex and, if another instance holds it, closes the form and sets force_close so that Shown
 * skips connecting. Shown checks that the service answers before it enables the buttons and starts
 * polling. FormClosed stops polling, calls Bye on the service and releases the mutex.
 */
using CalreTo.Remoting;
using CalreTo.Shared;
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace CalreTo.Client {
    internal partial class MainForm : Form {
        internal static readonly CalreTo.Remoting.Version version = Shared_Tools.GetVersion("CalreTo.Client", null, null, null, null);

        /// <summary>
        /// Stays null until Shown reaches the service, and is set back to null if that attempt
        /// fails, so FormClosed calls Bye only on a service that answered.
        /// </summary>
        private IRemoting remoting;
        private System.Windows.Forms.Timer status_timer;
        private Mutex mutex;
        /// <summary>
        /// Set by Load when another instance already holds the mutex, so Shown returns before
        /// opening a connection.
        /// </summary>
        private bool force_close;

        public MainForm() {
            this.InitializeComponent();

            // The mutex name carries the Global prefix, so one instance is allowed across all
            // sessions on the machine. Only the creator widens its ACL, letting ordinary users of
            // other sessions open and wait on it. Mono has no mutex ACLs (PlatformNotSupportedException).
            mutex = new Mutex(false, "Global\\CalreTo4", out bool _created_new);
            if (_created_new && Type.GetType("Mono.Runtime") == null) {
                MutexSecurity _mutex_security = mutex.GetAccessControl();
                _mutex_security.AddAccessRule(new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), MutexRights.Modify | MutexRights.Synchronize, AccessControlType.Allow));
                mutex.SetAccessControl(_mutex_security);
            }

            Shared_Tools.SetFormVersionText(this);
        }

        private void MainForm_Load(object sender, EventArgs e) {
            // With a zero timeout, WaitOne returns at once; false means another process or session
            // owns the mutex.
            if (!mutex.WaitOne(TimeSpan.Zero)) {
                Visible = false;
                _ = MessageBox.Show("CalreTo ist bereits geöffnet...", Text + " - INFO!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                force_close = true;
                Close();
                return;
            }
        }

        private void MainForm_Shown(object sender, EventArgs e) {
            // Processes pending window messages so the form is drawn before the connection attempt
            // below blocks the UI thread.
            Application.DoEvents();

            if (force_close) {
                return;
            }

            try {
                // Mono cannot secure the TCP channel nor parse IPv6 literals in tcp:// URLs; the
                // service binds to the same address.
                ChannelServices.RegisterChannel(new TcpChannel(), Type.GetType("Mono.Runtime") == null);
                remoting = (IRemoting)Activator.GetObject(typeof(IRemoting), "tcp://" + (Type.GetType("Mono.Runtime") != null ? "127.0.0.1" : "[::1]") + ":60284/Remoting");
                // Activator.GetObject only builds a proxy without contacting the server, so this
                // first call is where an unreachable service throws into the catch.
                _ = remoting.Helo();

                start_button.Enabled = true;
                config_button.Enabled = true;

                status_timer = new System.Windows.Forms.Timer();
                status_timer.Tick += status_timer_Tick;
                // Polls the service four times a second.
                status_timer.Interval = 250;
                status_timer.Start();
            } catch (Exception) {
                remoting = null;
                _ = MessageBox.Show("Es konnte keine Verbindung zum CalreTo-Dienst hergestellt werden!", "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Close();
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
            try {
                // The timer is null when the connection failed in Shown.
                if (status_timer != null) {
                    status_timer.Stop();
                    status_timer = null;
                }

                if (remoting != null) {
                    _ = remoting.Bye();
                }

                if (mutex != null) {
                    mutex.Dispose();
                }
            } catch (Exception) {
                // do nothing
            }
        }

        /// <summary>
        /// Copies the status into the labels and progress bar only when GetAktStatus returns true;
        /// a false or null result leaves the last shown values. An error dialog appears only when
        /// the returned StatusException carries text.
        /// </summary>
        private void status_timer_Tick(object sender, EventArgs e) {
            short _current_idx = -1;
            string _current_profile_name = "";
            string _current_status = "";
            short _current_progress = -1;
            StatusException? _current_exception = null;
            bool? _requested = Tools.GetAktStatus(remoting, out _current_idx, out _current_profile_name, out _current_status, out _current_progress, out _current_exception);
            if (_requested == true) {
                profil_label.Text = "Profil: " + _current_profile_name;
                status_label.Text = "Status: " + _current_status;
                status_progressBar.Value = _current_progress;
                if (_current_exception != null && ((StatusException)_current_exception).exception_text != null) {
                    StatusException _current_exception2 = (StatusException)_current_exception;
                    _ = MessageBox.Show("[" + _current_exception2.timestamp.ToString() + "]: Es ist ein Fehler aufgetreten.\r\n-> " + _current_exception2.exception_text, "ERROR!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void start_button_Click(object sender, EventArgs e) {
            _ = Tools.StartProfile(remoting);
        }

        /// <summary>
        /// Pauses polling and hides this form while the modal settings dialog runs. Both buttons
        /// are passed to the dialog, and this method itself never enables them again afterwards.
        /// </summary>
        private void config_button_Click(object sender, EventArgs e) {
            start_button.Enabled = false;
            config_button.Enabled = false;
            status_timer.Stop();
            Visible = false;
            _ = new Einstellungen(remoting, start_button, config_button).ShowDialog();
            status_timer.Start();
            Visible = true;
        }
    }
}
