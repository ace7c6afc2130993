/*
 * Extends the date picker so its checkbox marks whether a date is present: myValue reads the date
 * when the box is checked and DBNull otherwise. Setting myValue updates the date and the checkbox,
 * raises myValueChanged, and starts a 50 ms timer. That timer fires once and flips Checked off and
 * back on. Changes the base control reports are also forwarded as myValueChanged.
 */
using System;
using System.Timers;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace v4HelperControls
{
    [ToolboxBitmap(typeof(DateTimePicker))]
    public class NullableDateTimePicker : DateTimePicker
    {
        /// <summary>
        /// One-shot timer: the myValue setter enables it and its Elapsed handler disables it again.
        /// </summary>
        private System.Timers.Timer  TimerHaveChangeChecked;
        public event EventHandler myValueChanged;

        public NullableDateTimePicker()
        {
            InitializeComponent();
            MyInitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                TimerHaveChangeChecked.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// SynchronizingObject makes Elapsed run on the control's thread. The fixed Value set here
        /// is replaced by DateTime.Now in MyInitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            this.TimerHaveChangeChecked = new System.Timers.Timer();
            ((ISupportInitialize)(this.TimerHaveChangeChecked)).BeginInit();
            this.TimerHaveChangeChecked.Enabled = false;
            this.TimerHaveChangeChecked.Interval = 50;
            this.TimerHaveChangeChecked.SynchronizingObject = this;
            this.TimerHaveChangeChecked.Elapsed += new System.Timers.ElapsedEventHandler(this.TimerHaveChangeChecked_Elapsed);
            base.Value = new DateTime(2002,10,22,16,12,31,469);

            ((ISupportInitialize)(this.TimerHaveChangeChecked)).EndInit();
        }



        private void MyInitializeComponent()
        {
            base.Value = DateTime.Now;
            base.ShowCheckBox = true;
            base.ValueChanged += new EventHandler(V_Changed);
        }

        private void V_Changed(object sender, EventArgs e)
        {
            if (myValueChanged != null)
                myValueChanged(this, new EventArgs());
        }

        public object myValue
        {
            get
            {
                if (base.Checked)
                    return base.Value;
                else
                    return DBNull.Value;
            }
            set
            {
                // Null or DBNull stores today's date and clears the checkbox, so myValue reads back
                // DBNull until the user checks it.
                if (value == null || value == DBNull.Value)
                {
                    base.Value = DateTime.Today;
                    base.Checked = false;
                    TimerHaveChangeChecked.Enabled = true;
                }
                else
                {
                    base.Value = (DateTime)value;
                    base.Checked = true;
                    TimerHaveChangeChecked.Enabled = true;
                }
                // Raised here on every set, so a set that changes the date also raises it once
                // more through V_Changed.
                if (myValueChanged != null)
                    myValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Toggling Checked twice leaves it at its earlier value.
        /// </summary>
        private void TimerHaveChangeChecked_Elapsed(object sender, ElapsedEventArgs e)
        {
            bool v = this.Checked;
            this.Checked = !v;
            this.Checked = v;
            TimerHaveChangeChecked.Enabled = false;
        }
    }
}
