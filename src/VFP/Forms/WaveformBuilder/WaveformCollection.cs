using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace VFP.Forms.WaveformBuilder
{
    #region Event Args
    /// <summary>
    /// Carries information to notify Step PropertyChanged listeners.
    /// </summary>
    public class StepPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        /// <summary>
        /// The Waveform Step Index of the changed property.
        /// </summary>
        public int StepIndex { get; }
        /// <summary>
        /// The Waveform Step that the changed property belongs to.
        /// </summary>
        public Step Step { get; }


        /// <summary>
        /// Initializes a new instance of the StepPropertyChangedEventArgs class.
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        /// <param name="stepIndex">The Waveform Step Index of the changed property.</param>
        /// <param name="step">The Waveform Step that the changed property belongs to.</param>
        public StepPropertyChangedEventArgs(string propertyName, int stepIndex, Step step) :
            base(propertyName)
        {
            StepIndex = stepIndex;
            this.Step = step;
        }
    }

    /// <summary>
    /// Carries information to notify Waveform PropertyChanged listeners.
    /// </summary>
    public class WaveformPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        /// <summary>
        /// The Waveform Index of the changed property.
        /// </summary>
        public int WaveformIndex { get; }

        /// <summary>
        /// Initializes a new instance of the WaveformPropertyChangedEventArgs class.
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        /// <param name="waveformIndex">The Waveform Index of the changed property.</param>
        public WaveformPropertyChangedEventArgs(string propertyName, int waveformIndex) :
            base(propertyName)
        {
            WaveformIndex = waveformIndex;
        }
    }

    /// <summary>
    /// Carries information to notify Waveform with Step PropertyChanged listeners.
    /// </summary>
    public class WaveformStepPropertyChangedEventArgs : WaveformPropertyChangedEventArgs
    {
        /// <summary>
        /// The Waveform Step Index of the changed property.
        /// </summary>
        public int StepIndex { get; }
        /// <summary>
        /// The Waveform Step that the changed property belongs to.
        /// </summary>
        public Step Step { get; }

        /// <summary>
        /// Initializes a new instance of the WaveformStepPropertyChangedEventArgs class.
        /// </summary>
        /// <param name="propertyName">The name of the changed property.</param>
        /// <param name="waveformIndex">The Waveform Index of the changed property.</param>
        /// <param name="stepIndex">The Waveform Step Index of the changed property.</param>
        /// <param name="step">The Waveform Step that the changed property belongs to.</param>
        public WaveformStepPropertyChangedEventArgs(string propertyName, int waveformIndex, int stepIndex, Step step) :
            base(propertyName, waveformIndex)
        {
            StepIndex = stepIndex;
            this.Step = step;
        }
    }
    #endregion

    /// <summary>
    /// Holds a fixed number of waveforms, each pre-filled with MaxSteps steps. Nothing is added or
    /// removed after construction, so indexes stay stable for the collection's lifetime.
    /// </summary>
    public class WaveformCollection
    {
        public List<Waveform> Waveforms { get; protected set; } = new List<Waveform>();

        /// <summary>
        /// A MaxWaveforms of zero or less leaves Waveforms empty.
        /// </summary>
        public WaveformCollection(int MaxWaveforms, int MaxSteps)
        {
            for (var i = 0; i < MaxWaveforms; i++)
            {
                var waveform = new Waveform(MaxSteps);
                Waveforms.Add(waveform);
            }
        }
    }

    /// <summary>
    /// A single waveform made of a fixed-size list of steps. StepCount says how many of those steps
    /// are in use; step changes are re-raised through StepPropertyChanged.
    /// </summary>
    public class Waveform : INotifyPropertyChanged
    {
        #region Event subscribers
        /// <summary>
        /// The event that is fired when any child property changes its value.
        /// </summary>
        public event StepPropertyChangedEventHandler StepPropertyChanged;
        #endregion

        #region Event publishers
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        public delegate void StepPropertyChangedEventHandler(object sender, StepPropertyChangedEventArgs e);

        /// <summary>
        /// Filled once in the constructor. Every step added there is subscribed to
        /// Step_PropertyChanged, so a step added later would not report its changes.
        /// </summary>
        public List<Step> Steps { get; } = new List<Step>();

        /// <summary>
        /// Starts at 1 no matter how many steps were allocated. It is not kept in line with
        /// Steps.Count.
        /// </summary>
        private int stepCount = 1;
        public int StepCount
        {
            get { return stepCount; }
            set { stepCount = value; OnPropertyChanged("StepCount"); }
        }

        /// <summary>
        /// Sums every step in Steps, including those past StepCount. Unused steps must keep a
        /// Duration of 0 for this to match the active steps. An empty list gives 0.
        /// </summary>
        public double TotalDuration { get { return Steps.Sum(step => step.Duration); } }


        public Waveform(int MaxSteps)
        {
            for (var i = 0; i < MaxSteps; i++)
            {
                var step = new Step();
                Steps.Add(step);
                step.PropertyChanged += Step_PropertyChanged;
            }
        }
        /// <summary>
        /// Given an index in Steps, returns the start time of that step.
        /// Returns -1 if unknown.
        /// </summary>
        /// <param name="stepIndex"></param>
        /// <returns></returns>
        public double GetStepStartTime(int stepIndex)
        {
            // Out-of-range indexes return the -1 sentinel rather than throwing. Callers must check
            // for it before using the value as a time.
            if (stepIndex < 0 || stepIndex >= Steps.Count)
            {
                return -1;
            }
            double start = 0.0;
            // The start time is the sum of the durations of all earlier steps. With durations 10,
            // 20 and 5 ms, step 2 starts at 30 ms and step 0 starts at 0.
            for (int i = 0; i < stepIndex; i++)
            {
                start += Steps[i].Duration;
            }
            return start;
        }



        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        protected void Step_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // IndexOf finds the step by reference. A sender that is not in Steps, or is not a
            // Step, gives index -1 and a null Step.
            StepPropertyChanged?.Invoke(this, new StepPropertyChangedEventArgs(e.PropertyName, Steps.IndexOf(sender as Step), sender as Step));
        }
    }
}
