/*
 * Uploads a device configuration over a communication handler, reads it back into a separate
 * device object and compares the two, as an async state machine run by DoWork. Callers set
 * Communication, DUT and Configuration, optionally call AttachEvent, then await DoWork. Each loop
 * pass handles one state; the waiting states poll the channel's write and read queue counts and a
 * ready flag that the data-received handler sets. Progress goes out through ProgressChange, and
 * the bool-returning state events let subscribers veto a step or request another pass. ShutDown
 * unhooks register events and resets the states.
 */
using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using System.Threading.Tasks;


namespace RemoteHandler
{
    /// <summary>
    /// Holds the state machine's position, timeouts and readback target between passes of DoWork's
    /// loop, so one instance runs one download at a time.
    /// </summary>
    public class ConfigDownloader
    {
        private CommunicationHandler _Communication;
        
       
        /// <summary>
        /// A full successful pass raises five numbered progress reports (upload, wait, readback
        /// start, readback done, compare), then a final StepCount/StepCount report.
        /// </summary>
        public int StepCount { get; set; } = 6;
        public int CurrentStepNumber { get; set; } = 0;
        /// <summary>
        /// Set by _Communication_ModbusDataReceivedEvent when the channel's read queue is empty;
        /// Wait4Readback moves on only once it is true.
        /// </summary>
        private bool _ReadReady = false;
        /// <summary>
        /// Counts remaining poll attempts in the waiting states; with the post-decrement check, a
        /// value of 60 allows 61 failed checks before Error.
        /// </summary>
        private int _Timeout = 0;
        private Device _Device;
        public string Filename { get; set; } = "";

        public ushort FirmwareVersion { get; set; } = 0;

        /// <summary>
        /// Immutable pair of processed and total byte counts.
        /// </summary>
        public class LTCDownloadProgress
        {
            public int BytesTotal { get; }

            public int BytesProcessed { get; }
            
            public LTCDownloadProgress(int bytesProcessed, int bytesTotal)
            {
                BytesProcessed = bytesProcessed;
                BytesTotal = bytesTotal;
            }
        }

        #region "events"

        public class ProgressChangeEventArgs : EventArgs
        {
            /// <summary>
            /// Current and Total are doubles, so the division is not truncated before scaling: 3 of
            /// 6 gives 50. Values above 100 are clamped, e.g. a second upload pass reaching step 7
            /// of 6 gives 116, reported as 100.
            /// </summary>
            public int Percent
            {
                get
                {
                    if ((Current / Total * 100) > 100) return 100; else return (int)(Current / Total * 100); 
                } 
            }
            public double Total { get; set; }
            public double Current { get; set; }
            public ProgressChangeEventArgs(double total, double current)
            {
                Total = total;
                Current = current;
            }

            /// <summary>
            /// Copy constructor used by OnProgressChanged so subscribers receive their own instance
            /// rather than the caller's.
            /// </summary>
            public ProgressChangeEventArgs(ProgressChangeEventArgs a)
            {
                Total = a.Total; 
                Current = a.Current;
                

            }
        }
        /// <summary>
        /// Backing delegate for the ProgressChange event, combined and removed through the explicit
        /// accessors.
        /// </summary>
        EventHandler<ProgressChangeEventArgs> onProgressChanged = null;

        public event EventHandler<ProgressChangeEventArgs> ProgressChange 
        {
            add {
                onProgressChanged += value;
            }
            remove { 
                onProgressChanged -= value;
            }
        }
        /// <summary>
        /// Raises ProgressChange with a copy of the given state; any exception thrown by a
        /// subscriber is swallowed so progress reporting cannot stop the download.
        /// </summary>
        public virtual void OnProgressChanged(ProgressChangeEventArgs progressstate)
        {
            if (onProgressChanged != null)
            {
                try { onProgressChanged(this, new ProgressChangeEventArgs(progressstate)); } catch { }
            }
            
        }

        // attach after memcompare event to this one if you want to alter settings 
        public virtual event StateChangedEventDelegate ReadbackStart;

        // attach something to this one if you want to cause events if all registers are read
        public virtual event StateChangedEventDelegate ReadbackReady;

        public virtual event StateChangedEventDelegate BeforeUpload;
        public virtual event StateChangedEventDelegate AfterUpload;
        public virtual event StateChangedEventDelegate AfterReadback;
        public virtual event StateChangedEventDelegate Onerror;
        public virtual event StateChangedEventDelegate OnSuccess;
        public virtual event StateChangedEventDelegate TaskStart;
        public virtual event StateChangedEventDelegate TaskFinished;
        

        /// <summary>
        /// Return value lets a subscriber veto or steer a step; with several subscribers, a
        /// multicast invocation yields only the last one's result.
        /// </summary>
        public delegate bool StateChangedEventDelegate();
        #endregion "events"
        /// <summary>
        /// True from the first transition out of Idle until the Quit state (or the exception
        /// handler) sets it back to Idle.
        /// </summary>
        public bool InProgress
        {
            get { return _DownloaderState != DownloaderStates.Idle; }
        }
        /// <summary>
        /// Normal path is Idle, StartUpload, Wait4Upload, StartReadback, Wait4Readback, Compare,
        /// Quit, back to Idle; any failure goes through Error to Quit.
        /// </summary>
        public enum DownloaderStates
        {
            Idle,
            StartUpload,
            Wait4Upload,
            StartReadback,
            Wait4Readback,
            Compare,
            Error,
            Quit
        }
         
        public ConfigDownloader(ushort targetFirmware)
        {
            FirmwareVersion = targetFirmware;
        }

        public CommunicationHandler Communication {
            get { return _Communication; }
            set{_Communication = value; }
        }

        public Device DUT
        {
            get { return _Device; }
            set { _Device = value; }
        }

        public DeviceConfiguration Configuration { get; set; }

        /// <summary>
        /// Drives the switch in DoWork; DoWork resumes from whatever value is stored here and exits
        /// when it returns to Idle.
        /// </summary>
        DownloaderStates _DownloaderState = DownloaderStates.Idle;
        DownloaderStates _ReadbackState = DownloaderStates.Idle;

        /// <summary>
        /// Fresh device built in StartReadback to receive read values, so the readback never
        /// overwrites the DUT's own register values used as the comparison source.
        /// </summary>
        Device _ReadBackDevice = null;

        /// <summary>
        /// Requires both DUT and Communication to be set; routes every DUT register's
        /// RegisterSetted event to the communication handler.
        /// </summary>
        public void AttachEvent()
        {
            _Device.Registers.ForEach(r => { r.RegisterSetted += _Communication.RegisterSettedEvent; });
        }

        /// <summary>
        /// Unhooks the register events before clearing the references, so it must run while
        /// Communication still refers to the handler used in AttachEvent.
        /// </summary>
        public void ShutDown()
        {
            if(_Device != null) _Device.Registers.ForEach(r => { r.RegisterSetted -= _Communication.RegisterSettedEvent; });
            _Device = null;
            _Communication = null;

            _DownloaderState = DownloaderStates.Idle;
            _ReadbackState = DownloaderStates.Idle;
        }

        //entrye of the task via await
        public async Task DoWork()
        {
            try
            {
                CurrentStepNumber = 0;
                // A TaskStart subscriber returning false ends DoWork before the loop, without
                // raising TaskFinished.
                if (TaskStart != null) if (TaskStart() == false) return;
                do
                {

                    switch (_DownloaderState)
                    {
                        // Idle only starts the run; the next loop pass begins the upload.
                        case DownloaderStates.Idle:
                            _DownloaderState = DownloaderStates.StartUpload;
                            break;
                        case DownloaderStates.StartUpload:
                            // BeforeUpload returning false skips straight to Quit; an exception
                            // here escapes to the outer catch.
                            if (BeforeUpload != null)
                            {
                                if (BeforeUpload() == false)
                                {
                                    _DownloaderState = DownloaderStates.Quit;
                                    break;
                                }
                            }
                            //The modbus writes MUST be synchroon - otherwise we need to put them in a var queue 

                            //Stop poll until Upload
                            _Communication.Enabled = false;

                            //Send out register updates
                            if (Configuration.Device.PatchRegisters.Count > 0)
                            {
                                // When the configuration carries patch registers, only those
                                // addresses are written, one register write each, instead of the
                                // table upload.
                                foreach (LTCDevice.Register register in Configuration.Device.PatchRegisters)
                                {
                                    _Communication.WriteRegister(_Device.LTCDevice.SlaveID, register.Address, register.Value);
                                }
                            }
                            else
                            {
                                //send config upload as "table" ; fast transmit 
                                
                                
                                // This scheme is better in preparation for firmware support of writes on individual addresses
                                foreach (LTCDevice.RegisterRange range in _Device.LTCDevice.RegisterRanges.Where(r => r.Type == LTCDevice.RegisterRange.RangeTypes.Configuration))
                                {
                                    // Table upload skips ranges starting at 100 or 65000; the
                                    // readback below skips only 65000, so a range at 100 is read
                                    // and compared but not written.
                                    if ((range.Type == LTCDevice.RegisterRange.RangeTypes.Configuration) && (range.Start != 100) && (range.Start != 65000)) 
                                    {
                                        _Communication.WriteTable(_Device, range.Name);
                                    }
                                }
                                
                            }
                            // With the 200 ms delay after each pass, 60 gives the write queue
                            // about twelve seconds to drain.
                            _Timeout = 60;
                            _DownloaderState = DownloaderStates.Wait4Upload;
                            OnProgressChanged(new ProgressChangeEventArgs(StepCount, ++CurrentStepNumber));
                            break;

                        case DownloaderStates.Wait4Upload:
                            //wait until all writes are ready before moving forward
                            if (_Communication.Channel.WriteQCount == 0)
                            {
                                // AfterUpload returning false ends the run through Quit; a true
                                // result or no subscriber continues to readback.
                                if (AfterUpload != null) if (AfterUpload() == false)
                                    {
                                        _DownloaderState = DownloaderStates.Quit;
                                        break;
                                    };
                                // Budget for StartReadback, which delays 200 ms itself per retry,
                                // so about four seconds for any remaining writes.
                                _Timeout = 20;
                                _DownloaderState = DownloaderStates.StartReadback;
                                OnProgressChanged(new ProgressChangeEventArgs(StepCount, ++CurrentStepNumber));

                            }
                            else
                            {
                                // Post-decrement: the check fails only once the counter reaches 0,
                                // then it keeps going negative without effect because the state
                                // has left Wait4Upload.
                                if (_Timeout-- < 1)
                                {
                                    _DownloaderState = DownloaderStates.Error;
                                }
                            }
                            break;

                        case DownloaderStates.StartReadback:

                            // Readback starts only when no writes are pending, so it reads the
                            // values just written.
                            if (_Communication.Channel.WriteQCount != 0)
                            {
                                if (_Timeout-- < 1)
                                {
                                    _DownloaderState = DownloaderStates.Error;
                                }
                                else await Task.Delay(200);

                            }
                            else
                            {
                                // Built from the DUT's identity and parameter set so it has the
                                // same register map; firmware version and slave ID are copied so
                                // reads address the same controller.
                                _ReadBackDevice = new Device(_Device.LTCDevice.WhoAmI, _Device.LTCDevice.ParameterSetID);

                                _ReadBackDevice.FirmwareVersion = DUT.LTCDevice.FirmwareVersion;
                                _ReadBackDevice.LTCDevice.SlaveID = _Device.LTCDevice.SlaveID;
                                // Subscribed before the reads are queued so no response is missed;
                                // it is removed again in Wait4Readback or in the outer catch.
                                _Communication.ModbusDataReceivedEvent += _Communication_ModbusDataReceivedEvent;
                                _Communication.Enabled = false;
                                // Drops any pending requests so the read queue count reflects only
                                // the readback tables queued below.
                                _Communication.Channel.ClearQueue();

                                foreach (LTCDevice.RegisterRange range in _Device.LTCDevice.RegisterRanges)
                                {
                                    if ((range.Type == LTCDevice.RegisterRange.RangeTypes.Configuration) && (range.Start != 65000)) 
                                        _Communication.ReadTable(_ReadBackDevice.LTCDevice, range.Name);
                                }

                                // Cleared before waiting; from here on only the data-received
                                // handler sets it.
                                _ReadReady = false;
                                _DownloaderState = DownloaderStates.Wait4Readback;

                                _Timeout = 60;

                                OnProgressChanged(new ProgressChangeEventArgs(StepCount, ++CurrentStepNumber));
                            }
                            break;
                        case DownloaderStates.Wait4Readback:
                            // On both success and timeout the handler is unsubscribed and polling
                            // is re-enabled before leaving this state.
                            if (_ReadReady == true)
                            {
                                _Communication.Enabled = true;
                                _Communication.ModbusDataReceivedEvent -= _Communication_ModbusDataReceivedEvent;
                                _DownloaderState = DownloaderStates.Compare;

                                OnProgressChanged(new ProgressChangeEventArgs(StepCount, ++CurrentStepNumber));
                            }
                            else
                            {
                                if (_Timeout-- < 1)
                                {
                                    _Communication.Enabled = true;
                                    _Communication.ModbusDataReceivedEvent -= _Communication_ModbusDataReceivedEvent;
                                    _DownloaderState = DownloaderStates.Error;
                                }
                            }
                            break;
                        case DownloaderStates.Compare:
                            bool valid = true;
                            string errormessage = "";
                            ushort oval = 0; ushort nval = 0;
                            foreach (LTCDevice.Register register in _Device.LTCDevice.Registers)
                            {
                                bool diff = false;
                                // Registers in excluded tables, or named individually in the
                                // exclusion list, are never compared.
                                if (Device.ExcludeTablesFromCompare.Contains(register.Table) || Device.ExcludeTablesFromCompare.Contains(register.FullName))
                                {
                                }
                                else {
                                    // Without patch registers every remaining register is compared
                                    // against the DUT value; with them, only registers whose
                                    // address matches exactly one patch entry are compared,
                                    // against that entry's value, and all others are skipped.
                                    if (Configuration.Device.PatchRegisters.Count() == 0)
                                    {
                                        oval = _Device[register.FullName].Value;
                                    }
                                    else if (Configuration.Device.PatchRegisters.Count() > 0 && Configuration.Device.PatchRegisters.Where(c => c.Address == register.Address).Count() == 0)
                                    {
                                        continue;
                                    }
                                    else if (Configuration.Device.PatchRegisters.Count() > 0 && Configuration.Device.PatchRegisters.Where(c => c.Address == register.Address).Count() == 1)
                                    {
                                        oval = Configuration.Device.PatchRegisters.Where(c => c.Address == register.Address).First().Value;
                                    }
                                    else continue;

                                    nval = 0;
                                    nval = _ReadBackDevice[register.FullName].Value;
                                    
                                    // For registers outside UserDimensions any difference counts.
                                    diff = (oval != nval) && !Device.UserDimensions.Contains(register.FullName);

                                    // A single register is exempted from the exact-match rule for
                                    // one firmware version, motor count and build combination.
                                    if (_ReadBackDevice.FirmwareVersion == 40040)
                                    {
                                        if (_ReadBackDevice.MaxMotorCount == 3 && _ReadBackDevice.FirmwareBuild == 100 && register.FullName == "MotorDrive.Motor3.InvertSenseDirection")
                                        {
                                            diff = false;
                                        }
                                    }
                                    
                                    // For UserDimensions registers a difference of 1 is tolerated:
                                    // 500 against 501 passes, 500 against 502 fails. The ushort
                                    // values are promoted to int before subtracting, so the
                                    // difference cannot wrap.
                                    diff = diff || (oval != nval) && Math.Abs(oval - nval) > 1 && Device.UserDimensions.Contains(register.FullName);

                                    if (diff)
                                    {
                                        errormessage += register?.ToString() + " difference: Config: " + oval.ToString() + " - Controller " + nval.ToString() + "\n";
                                        Console.WriteLine(register?.ToString() + " not Equal! " + oval.ToString() + " - " + nval.ToString());
                                        valid = false;
                                    }
                                }
                            }
                            if (!valid)
                            {
                                errormessage = "Config source firmware: " + _Device.FirmwareVersion.ToString() + "\nController firmware: " + _ReadBackDevice.FirmwareVersion.ToString() + "\n\n" + errormessage;
                                // Adds a hint when the configuration's firmware version differs
                                // from the one read back.
                                if (_Device.FirmwareVersion != _ReadBackDevice.LTCDevice.FirmwareVersion)
                                {
                                    errormessage += "\n\nPossible you have to update your configuration file!";
                                }

                                // The message box blocks this task until it is dismissed; the run
                                // then ends through Error.
                                MessageBox.Show(errormessage,"Error", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                                _DownloaderState = DownloaderStates.Error;
                            }
                            else
                            {
                                OnProgressChanged(new ProgressChangeEventArgs(StepCount, ++CurrentStepNumber));

                                if (_DownloaderState != DownloaderStates.Error)
                                {
                                    // AfterReadback returning true starts a new upload pass
                                    // without resetting CurrentStepNumber; false, an exception or
                                    // no subscriber finishes successfully.
                                    if (AfterReadback != null)
                                    {
                                        try
                                        {
                                            if (AfterReadback() == true)
                                            {
                                                _DownloaderState = DownloaderStates.StartUpload;
                                                break;
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }

                                    // Forces the final report to 100 percent regardless of how
                                    // many steps ran.
                                    OnProgressChanged(new ProgressChangeEventArgs(StepCount, StepCount));
                                    if (OnSuccess != null)
                                    {
                                        try { OnSuccess(); } catch { }
                                    }
                                    _DownloaderState = DownloaderStates.Quit;
                                }

                            }


                            break;
                        // Every failure path reaches here, raises Onerror once and then ends
                        // through Quit.
                        case DownloaderStates.Error:
                            if (Onerror != null)
                            {
                                try { Onerror(); } catch { }
                            }
                            _DownloaderState = DownloaderStates.Quit;
                            break;
                        // Setting Idle ends the loop; polling is re-enabled whatever path led
                        // here.
                        case DownloaderStates.Quit:
                            _DownloaderState = DownloaderStates.Idle;
                            if (_Communication != null) 
                            _Communication.Enabled = true;
                            break;
                    }
                    // StartReadback delays in its own branch; other states proceed to the next
                    // pass immediately.
                    if ((_DownloaderState == DownloaderStates.Wait4Readback) || (_DownloaderState == DownloaderStates.Wait4Upload)) 
                        await Task.Delay(200); //prevent danger of deadlock 

                } while (_DownloaderState != DownloaderStates.Idle);

                // Reached after every completed loop, whether it ended in success, error or a
                // veto.
                if (TaskFinished != null)
                {
                    try { TaskFinished(); } catch { }
                }
            }
            catch (Exception)
            {
                //we don't want to kill the task by accident
                if (_Communication != null)
                {
                    // Undoes the readback subscription and re-enables polling so the communication
                    // handler is left in normal polling mode.
                    _Communication.ModbusDataReceivedEvent -= _Communication_ModbusDataReceivedEvent;
                    _Communication.Enabled = true;
                }
                _DownloaderState = DownloaderStates.Idle;
                if (Onerror != null)
                {
                    try { Onerror(); } catch { }
                }
                if (TaskFinished != null)
                {
                    try { TaskFinished(); } catch { }
                }
                return;
            }
        }

        private void _ReadbackCommunication_ModbusDataReceivedEvent(int startaddress, ushort[] values)
        {

            if (_Device == null) return;

            for (int i = 0; i < values.Length; i++)
            {

                if ((_Device.LTCDevice[startaddress + i]) == null)
                {
                    continue;
                }

                if (i < values.Length)  _Device.LTCDevice[startaddress + i].PollValue = values[i];
                
            }

            if (_Communication.Channel.ReadQCount == 0) _ReadReady = true;
        }
        /// <summary>
        /// Stores each received word into the readback device register at startaddress + i, e.g.
        /// startaddress 200 with three values fills 200, 201 and 202.
        /// </summary>
        private void _Communication_ModbusDataReceivedEvent(int startaddress, ushort[] values)
        {
            // Either reference may be cleared by ShutDown while responses are still arriving; such
            // responses are ignored.
            if (_Communication == null) return;
            if (_ReadBackDevice == null) return;
            for (int i = 0; i < values.Length; i++)
            {
               
                    // Addresses with no register in the readback device are skipped.
                    if ((_ReadBackDevice.LTCDevice[startaddress + i]) == null)
                    {
                        continue;
                    }

                    if (i < values.Length)  _ReadBackDevice.LTCDevice[startaddress + i].PollValue = values[i];
                
            }

            // The readback is treated as complete when no read requests remain queued after a
            // response.
            if (_Communication.Channel.ReadQCount == 0) _ReadReady = true;
        }

    }
}
