using System;
using System.Collections.Generic;
using ApplicationModel;
using Dashboards;

namespace ItemModels
{
    /// <summary>
    /// A performance test timed from the live vehicle speed: armed, it waits for the vehicle to be at rest, starts
    /// as the vehicle pulls away and keeps the speeds of the run until the test completes it or the vehicle comes
    /// back to rest. The speeds come from the live values the screens have the context read.
    /// </summary>
    internal abstract class TimedRun : IDisposable
    {
        private readonly ItemContext context;
        private readonly AppInfo clock;
        private readonly ErrorReporter reporter;
        private readonly ItemKey speedKey = ItemKey.GetObdKeys().VehicleSpeed;
        private readonly object syncRoot = new object();
        private readonly List<Action> pending = new List<Action>();
        private readonly List<PidValue> runSpeeds = new List<PidValue>();
        private bool armed;
        private bool disposed;
        private RunStatus status = RunStatus.Idle;
        private PidValue lastSpeed;
        private PidValue restSpeed;
        private SpeedTrace trace;

        internal event EventHandler<StatusChangedEventArgs> StatusChanged;

        protected TimedRun(ItemContext context, AppInfo clock, ErrorReporter reporter)
        {
            this.context = context;
            this.clock = clock;
            this.reporter = reporter;
            context.AddMessageHandler(OnMessage);
            clock.GetConnection().AddConnectionChangedHandler(OnConnectionChanged);
        }

        protected RunStatus CurrentStatus
        {
            get
            {
                lock (syncRoot)
                {
                    return status;
                }
            }
        }

        /// <summary>
        /// The speeds of the run in progress or just completed, from the last one at rest
        /// </summary>
        protected SpeedTrace Trace
        {
            get { return trace; }
        }

        /// <summary>
        /// The speed readings of the run in progress or just completed, from the last one at rest
        /// </summary>
        protected IList<PidValue> RunSpeeds
        {
            get { return runSpeeds; }
        }

        /// <summary>
        /// True for a speed, in km/h, from which a run does not start yet
        /// </summary>
        protected abstract bool IsAtRest(double speed);

        /// <summary>
        /// The vehicle pulled away: a run started
        /// </summary>
        protected abstract void OnRunStarted();

        /// <summary>
        /// A speed of the run in progress was added to <see cref="Trace"/>
        /// </summary>
        protected abstract void OnRunSpeed();

        /// <summary>
        /// The run in progress ended before its end: the vehicle came back to rest, the connection was lost or the test was disarmed
        /// </summary>
        protected abstract void OnRunAborted();

        /// <summary>
        /// Arms the test: the next run starts when the vehicle pulls away from rest; a run in progress is given up
        /// </summary>
        protected void Arm()
        {
            lock (syncRoot)
            {
                AbortRun();
                armed = true;
                SetStatus(GetWaitingStatus(lastSpeed));
                if (status == RunStatus.Ready)
                {
                    restSpeed = lastSpeed;
                }
            }
            RaisePending();
        }

        /// <summary>
        /// Stops timing; a run in progress is given up
        /// </summary>
        protected void Disarm()
        {
            lock (syncRoot)
            {
                AbortRun();
                armed = false;
                SetStatus(RunStatus.Idle);
            }
            RaisePending();
        }

        /// <summary>
        /// The run reached its end: the test waits to be armed again. Called by <see cref="OnRunSpeed"/>.
        /// </summary>
        protected void CompleteRun()
        {
            armed = false;
            SetStatus(RunStatus.Completed);
        }

        /// <summary>
        /// Raises an event once the speed that caused it is handled, outside the lock
        /// </summary>
        protected void Raise(Action raise)
        {
            pending.Add(raise);
        }

        private void OnMessage(object sender, MessageEventArgs e)
        {
            try
            {
                PidValue value = e.GetMessage();
                if (value == null || !ReferenceEquals(value.GetKey(), speedKey))
                {
                    return;
                }
                lock (syncRoot)
                {
                    if (!disposed)
                    {
                        OnSpeed(value);
                    }
                }
                RaisePending();
            }
            catch (Exception ex)
            {
                reporter.LogException(ex);
            }
        }

        private void OnSpeed(PidValue value)
        {
            lastSpeed = value;
            if (!armed)
            {
                return;
            }
            bool atRest = IsAtRest(value.GetValue());
            switch (status)
            {
                case RunStatus.Idle:
                case RunStatus.StopRequired:
                    SetStatus(GetWaitingStatus(value));
                    if (atRest)
                    {
                        restSpeed = value;
                    }
                    break;

                case RunStatus.Ready:
                    if (atRest)
                    {
                        restSpeed = value;
                    }
                    else
                    {
                        StartRun(value);
                    }
                    break;

                case RunStatus.Running:
                    if (atRest)
                    {
                        AbortRun();
                        SetStatus(RunStatus.Ready);
                        restSpeed = value;
                    }
                    else
                    {
                        AddRunSpeed(value);
                        OnRunSpeed();
                    }
                    break;
            }
        }

        private void StartRun(PidValue value)
        {
            runSpeeds.Clear();
            trace = new SpeedTrace();
            SetStatus(RunStatus.Running);
            AddRunSpeed(restSpeed ?? value);
            if (restSpeed != null)
            {
                AddRunSpeed(value);
            }
            OnRunStarted();
            OnRunSpeed();
        }

        private void AddRunSpeed(PidValue value)
        {
            DateTime start = runSpeeds.Count == 0 ? value.GetTime() : runSpeeds[0].GetTime();
            runSpeeds.Add(value);
            trace.Add((value.GetTime() - start).TotalSeconds, value.GetValue());
        }

        private void AbortRun()
        {
            if (status == RunStatus.Running)
            {
                OnRunAborted();
            }
        }

        private RunStatus GetWaitingStatus(PidValue speed)
        {
            if (speed == null)
            {
                return RunStatus.Idle;
            }
            return IsAtRest(speed.GetValue()) ? RunStatus.Ready : RunStatus.StopRequired;
        }

        private void SetStatus(RunStatus value)
        {
            if (status != value)
            {
                status = value;
                Raise(() => StatusChanged?.Invoke(this, new StatusChangedEventArgs(value)));
            }
        }

        private void RaisePending()
        {
            List<Action> raises;
            lock (syncRoot)
            {
                if (pending.Count == 0)
                {
                    return;
                }
                raises = new List<Action>(pending);
                pending.Clear();
            }
            foreach (Action raise in raises)
            {
                raise();
            }
        }

        private void OnConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            try
            {
                if (e.IsConnected())
                {
                    return;
                }
                lock (syncRoot)
                {
                    AbortRun();
                    lastSpeed = null;
                    restSpeed = null;
                    SetStatus(RunStatus.Idle);
                }
                RaisePending();
            }
            catch (Exception ex)
            {
                reporter.LogException(ex);
            }
        }

        public void Dispose()
        {
            lock (syncRoot)
            {
                if (disposed)
                {
                    return;
                }
                disposed = true;
                armed = false;
                pending.Clear();
            }
            context.RemoveMessageHandler(OnMessage);
            clock.GetConnection().RemoveConnectionChangedHandler(OnConnectionChanged);
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
