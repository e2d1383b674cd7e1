/*
 * A fixed-size dialog whose two command links each stop one Windows service on the local machine
 * and then start another, showing any error in a message box before the form closes; button1
 * closes it without acting. Service names and all UI text are produced at run time by
 * Module.DecodeString.
 */
namespace itseccent
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net;
    using System.ServiceProcess;
    using System.Windows.Forms;
    using MSEFix;

    public class Form8 : Form
    {
        private IContainer components = null;
        private Button button1;
        private CommandLink commandLink1;
        private CommandLink commandLink2;
        private Panel panel1;

        public Form8()
        {
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stop and start sit in separate try blocks, so a failed stop still lets the start run.
        /// Stop and Start only send the request and do not wait for the service to reach its new
        /// state.
        /// </summary>
        private void commandLink1_Click(object sender, EventArgs e)
        {
            try
            {
                // Dns.GetHostName names this computer, so the controller targets the local service
                // manager.
                using (ServiceController controller = new ServiceController(Module.DecodeString("", 1189107821), Dns.GetHostName()))
                {
                    controller.Stop();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            try
            {
                using (ServiceController controller = new ServiceController(Module.DecodeString("", 1233799514), Dns.GetHostName()))
                {
                    controller.Start();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            // Reached whether or not either call failed, so the dialog always closes after one
            // attempt.
            this.Close();
        }

        /// <summary>
        /// Same stop-then-start pattern as commandLink1_Click, applied to a different pair of
        /// services.
        /// </summary>
        private void commandLink2_Click(object sender, EventArgs e)
        {
            try
            {
                using (ServiceController controller = new ServiceController(Module.DecodeString("", 1412481482), Dns.GetHostName()))
                {
                    controller.Stop();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            try
            {
                using (ServiceController controller = new ServiceController(Module.DecodeString("", 107956705), Dns.GetHostName()))
                {
                    controller.Start();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from the finalizer path.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Form8));
            this.panel1 = new Panel();
            this.commandLink1 = new CommandLink();
            this.commandLink2 = new CommandLink();
            this.button1 = new Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.BackColor = SystemColors.Control;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 217);
            this.panel1.Name = Module.DecodeString("", 1768687094);
            this.panel1.Size = new Size(527, 51);
            this.panel1.TabIndex = 0;
            this.commandLink1.FlatStyle = FlatStyle.System;
            this.commandLink1.Location = new Point(23, 56);
            this.commandLink1.Name = Module.DecodeString("", 535729734);
            this.commandLink1.Size = new Size(481, 75);
            this.commandLink1.TabIndex = 1;
            this.commandLink1.Text = Module.DecodeString("", 948544079);
            this.commandLink1.UseVisualStyleBackColor = true;
            this.commandLink1.Click += new EventHandler(this.commandLink1_Click);
            this.commandLink2.FlatStyle = FlatStyle.System;
            this.commandLink2.Location = new Point(23, 137);
            this.commandLink2.Name = Module.DecodeString("", 938356641);
            this.commandLink2.Size = new Size(481, 60);
            this.commandLink2.TabIndex = 2;
            this.commandLink2.Text = Module.DecodeString("", 432527423);
            this.commandLink2.UseVisualStyleBackColor = true;
            this.commandLink2.Click += new EventHandler(this.commandLink2_Click);
            this.button1.Location = new Point(440, 16);
            this.button1.Name = Module.DecodeString("", 1222783191);
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = Module.DecodeString("", 1786148137);
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(527, 268);
            this.Controls.Add(this.commandLink2);
            this.Controls.Add(this.commandLink1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon) manager.GetObject(Module.DecodeString("", 2003940090));
            this.MaximizeBox = false;
            this.Name = Module.DecodeString("", 1823028461);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Module.DecodeString("", 1379554416);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
