using System;
using System.ComponentModel;
using System.Linq;

namespace VFP.Forms.WaveformBuilder
{
    /// <summary>
    /// One waveform segment: power setpoint, duration, and optional power and frequency ramps.
    /// Every setter raises PropertyChanged.
    /// </summary>
    public class Step : IDisposable, INotifyPropertyChanged
    {
        #region Event publishers
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        private double setpoint;
        /// <summary>
        /// Power setpoint in Watts
        /// </summary>
        public double Setpoint
        {
            get { return setpoint; }
            // Raises PropertyChanged even when the new value equals the old one. Listeners such as
            // the designer repaint on every assignment.
            set { setpoint = value; OnPropertyChanged("Setpoint"); }
        }

        private double duration;

        /// <summary>
        /// The duration of the step in milliseconds.
        /// </summary>
        public double Duration
        {
            get { return duration; }
            set { duration = value; OnPropertyChanged("Duration"); }
        }

        private RampMode rampMode;

        /// <summary>
        /// Indicates if the step has ramping.
        /// </summary>
        public RampMode RampMode
        {
            get { return rampMode; }
            set { rampMode = value; OnPropertyChanged("RampMode"); }
        }

        private double rampUp;

        /// <summary>
        /// The time in milliseconds it will take to ramp up to the step.
        /// </summary>
        public double RampUp
        {
            get { return rampUp; }
            set { rampUp = value; OnPropertyChanged("RampUp"); }
        }

        private double rampDown;

        /// <summary>
        /// The time in milliseconds it will take to ramp down from the present setpoint to the next setpoint.
        /// </summary>
        public double RampDown
        {
            get { return rampDown; }
            set { rampDown = value; OnPropertyChanged("RampDown"); }
        }

        private double frequency;

        /// <summary>
        /// The frequency the generator should switch to in Hz during this step.
        /// </summary>
        public double Frequency
        {
            get { return frequency; }
            set { frequency = value; OnPropertyChanged("Frequency"); }
        }

        private RampMode frequencyRampMode;

        /// <summary>
        /// Indicates if the frequency has ramping during the step.
        /// </summary>
        public RampMode FrequencyRampMode
        {
            get { return frequencyRampMode; }
            set { frequencyRampMode = value; OnPropertyChanged("FrequencyRampMode"); }
        }

        private double frequencyRampUp;

        /// <summary>
        /// The time in milliseconds it will take to ramp up to the step frequency.
        /// </summary>
        public double FrequencyRampUp
        {
            get { return frequencyRampUp; }
            set { frequencyRampUp = value; OnPropertyChanged("FrequencyRampUp"); }
        }

        private double frequencyRampDown;

        /// <summary>
        /// The time in milliseconds it will take to ramp down from the present setpoint to the next setpoint frequency.
        /// </summary>
        public double FrequencyRampDown
        {
            get { return frequencyRampDown; }
            set { frequencyRampDown = value; OnPropertyChanged("FrequencyRampDown"); }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Only detaches all PropertyChanged listeners. The step keeps working afterwards but no
        /// longer notifies anyone.
        /// </summary>
        public void Dispose()
        {
            PropertyChanged = null;
        }
    }
}
