/*
 * Backs the instrument configuration dialog. It builds typed parameters for serial port, baud
 * rate, device address, filter time and four pressure limits, then fills them from AEPRMon.ini.
 * Pressures are stored in the ini as whole pascals but shown in the unit held in PUnit:
 * LoadSettings divides by Convert, and SaveSettings multiplies back and floors. The copy
 * constructor builds new parameter objects from an existing instance but shares its config object.
 * SaveSettings writes every value and then saves the config, and the Ok command sets DialogResult
 * to true.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using MvvmDialogs;
using MvvmDialogs.FrameworkDialogs;
using MvvmDialogs.FrameworkDialogs.FolderBrowser;
using JalteMex;
using JalteMex.Param;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using static AEPRMon.MainWindowViewModel;
using System.IO;

namespace AEPRMon.ViewModels
{
    public partial class InstrCfg_DVM : ObservableValidator, IModalDialogViewModel
    {
        private IDialogService dlgService;
        readonly private SAIConfigIni _cfg;

        /// <summary>
        /// Resolved from the process working directory when the object is built, not from the
        /// executable's location.
        /// </summary>
        readonly private string _iniFn = Environment.CurrentDirectory + "\\" + "AEPRMon.ini";

        [ObservableProperty]
        private bool? dialogResult = false;
        [ObservableProperty] private ParamC comPort;
        /// <summary>
        /// Plain field with no change notification. LoadSettings reads it before any pressure
        /// because Convert and the rounding in the pressure getters depend on it.
        /// </summary>
        public E_PUnitType PUnit;
        [ObservableProperty] private ParamC comBaud;
        [ObservableProperty] private ParamI address;
        [ObservableProperty] private ParamI prdTime;
        private ParamF pDrainTh;

        private ParamF maxDevP;

        private ParamF maxP;
        private ParamF maxRateP;

        /// <summary>
        /// Pascals per display unit: 1 for Pa, 100000 for bar, 6895 for PSI, and 1 for any other
        /// unit, so a pressure in pascals divided by it gives the shown value.
        /// </summary>
        public double Convert
        {
            get => PUnit switch
            {
                E_PUnitType.Pa => 1.0,
                E_PUnitType.bar => 100000.0,
                E_PUnitType.PSI => 6895.0,
                _ => 1.0,
            };
        }

        /// <summary>
        /// Each read rounds the backing value in place to the precision of PUnit: whole numbers for
        /// Pa, three decimals for bar, two for PSI, and no change for any other unit. A bound view
        /// reading it therefore changes the stored value, e.g. 1.23456 bar becomes 1.235.
        /// </summary>
        public ParamF PDrainTh
        {
            get
            {
                switch (PUnit)
                {
                    case E_PUnitType.Pa:
                        pDrainTh.Value = Math.Floor(pDrainTh.Value);
                        break;
                    case E_PUnitType.bar:
                        pDrainTh.Value = Math.Round(pDrainTh.Value, 3);
                        break;
                    case E_PUnitType.PSI:
                        pDrainTh.Value = Math.Round(pDrainTh.Value, 2);
                        break;
                }

                return pDrainTh;
            }
            set
            {
                pDrainTh = value;
                OnPropertyChanged(nameof(PDrainTh));
            }
        }

        /// <summary>
        /// Same in-place rounding by PUnit as PDrainTh, applied on every read.
        /// </summary>
        public ParamF MaxDevP
        {
            get
            {
                switch (PUnit)
                {
                    case E_PUnitType.Pa:
                        maxDevP.Value = Math.Floor(maxDevP.Value);
                        break;
                    case E_PUnitType.bar:
                        maxDevP.Value = Math.Round(maxDevP.Value, 3);
                        break;
                    case E_PUnitType.PSI:
                        maxDevP.Value = Math.Round(maxDevP.Value, 2);
                        break;
                }

                return maxDevP;
            }
            set
            {
                maxDevP = value;
                OnPropertyChanged(nameof(MaxDevP));
            }
        }

        /// <summary>
        /// Same in-place rounding by PUnit as PDrainTh, applied on every read.
        /// </summary>
        public ParamF MaxP
        {
            get
            {
                switch (PUnit)
                {
                    case E_PUnitType.Pa:
                        maxP.Value = Math.Floor(maxP.Value);
                        break;
                    case E_PUnitType.bar:
                        maxP.Value = Math.Round(maxP.Value, 3);
                        break;
                    case E_PUnitType.PSI:
                        maxP.Value = Math.Round(maxP.Value, 2);
                        break;
                }

                return maxP;
            }
            set
            {
                maxP = value;
                OnPropertyChanged(nameof(MaxP));
            }
        }

        /// <summary>
        /// Same in-place rounding by PUnit as PDrainTh, applied on every read.
        /// </summary>
        public ParamF MaxRateP
        {
            get
            {
                switch (PUnit)
                {
                    case E_PUnitType.Pa:
                        maxRateP.Value = Math.Floor(maxRateP.Value);
                        break;
                    case E_PUnitType.bar:
                        maxRateP.Value = Math.Round(maxRateP.Value, 3);
                        break;
                    case E_PUnitType.PSI:
                        maxRateP.Value = Math.Round(maxRateP.Value, 2);
                        break;
                }

                return maxRateP;
            }
            set
            {
                maxRateP = value;
                OnPropertyChanged(nameof(MaxRateP));
            }
        }

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ExamplePath))]
        private string baseName;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(ExamplePath))]
        private string dataFolder;

        /// <summary>
        /// Shows a sample output file path built from the folder and base name with a fixed suffix.
        /// The attributes on baseName and dataFolder raise its change notice when either changes.
        /// </summary>
        public string ExamplePath => $"Example:\n{DataFolder}\\{BaseName}_20240528_210957.txt";

        [ObservableProperty] private string pLabel;
        [ObservableProperty] private string pSPLabel;
        [ObservableProperty] string alarmLimitsLabel;

        /// <summary>
        /// Builds every parameter with its default, then calls LoadSettings last, because that
        /// method reads each parameter's current value and NameSave and so needs all of them to
        /// exist.
        /// </summary>
        public InstrCfg_DVM(IDialogService ds)
        {
            dlgService = ds;
            // If the ini file is missing, the defaults below stay and SaveSettings creates the file.
            if (!File.Exists(_iniFn))
            {
                LogStatusMessage($"InstrCfg file {_iniFn} not found");
            }
            _cfg = new SAIConfigIni(Path.GetFileName(_iniFn), true);
            BaseName = "";
            DataFolder = "";

            List<string> ports = SerialPort.GetPortNames().Where(p => Enum.IsDefined(typeof(E_COMPort), p)).ToList();
            // AutoDetect takes index 0. Port names that match no E_COMPort member are left out,
            // because Enum.Parse throws for them.
            ports.Insert(0, "AutoDetect");
            // enumValues is filled in the same order as ports, so the label at each index matches
            // the E_COMPort value at that index, starting with AutoDetect at 0.
            List<Enum> enumValues = new List<Enum>();
            foreach (var port in ports)
            {
                enumValues.Add(Enum.Parse<E_COMPort>(port));
            }

            ComPort = new ParamC(E_COMPort.AutoDetect, "Port", "", "COM Port", "Select COM Port", ports.ToArray(), enumValues.ToArray());

            List<string> bauds = new List<string>();
            // Labels are the integer values of the E_COMBaud members, in the order GetValues
            // returns them. That is the same order used to build enumValues below, so labels and
            // values line up.
            foreach (int baud in Enum.GetValues(typeof(E_COMBaud)))
            {
                bauds.Add($"{baud}");
            }

            enumValues = Enum.GetValues(typeof(E_COMBaud)).Cast<Enum>().ToList();

            ComBaud = new ParamC(E_COMBaud.B9600, "Baud", "", "Baud Rate", "Select Baud Rate", bauds.ToArray(), enumValues.ToArray());

            PUnit = E_PUnitType.Pa;
            // The limit pairs give 1 to 99 for Address and 5 to 60000 ms for PrdTime, with
            // inclusive comparisons.
            Address = new ParamI(1, "Address", "", "Address", "Device Address", 1, ">=", 99, "<=");
            PrdTime = new ParamI(1000, "PrdTime", "", "Time Constant (ms)", "This is the amount of time over which to apply a First Order Filter\nto the pressure reading", 5, ">=", 60000, "<=");

            // Pressure defaults and limits here are in pascals. LoadSettings divides whatever it
            // reads for these keys by Convert and recomputes MaxVal, so they end up in the display
            // unit.
            PDrainTh = new ParamF(400000, "PDrainTh", "", "Pressure Drain Threshold", "Pressure threshold, when exceeded, selects HP drain valve (needle)\ninstead of LP (non-needle) valve during automatic/manual drain operation", 0, ">=", 10000000, "<=");

            MaxDevP = new ParamF(10000, "MaxDevP", "", "Allowable Pressure Deviation", "Minimum difference between set and actual pressure\nthat triggers a 'Pressure Deviation Excessive' alarm", 0, ">=", 10000000, "<=");

            MaxP = new ParamF(100000, "MaxP", "", "Maximum Pressure", "Pressure upper limit that triggers\n'High Pressure' alarm", 0, ">=", 10000000, "<=");

            MaxRateP = new ParamF(100000, "MaxRateP", "", "Allowable -dP/dt", "Minimum pressure change in 1s that triggers a\n'Pressure Change Rate High' (membrane failure) alarm", 0, ">=", 10000000, "<=");

            LoadSettings();
        }

        /// <summary>
        /// Builds new parameter objects from those of prev and shares _cfg and the dialog service
        /// with it. It does not reread the ini.
        /// </summary>
        public InstrCfg_DVM(InstrCfg_DVM prev)
        {
            dlgService = prev.dlgService;
            _cfg = prev._cfg;
            ComPort = new ParamC(prev.ComPort);
            ComBaud = new ParamC(prev.ComBaud);
            Address = new ParamI(prev.Address);
            PrdTime = new ParamI(prev.PrdTime);
            // Reading prev.PDrainTh applies the rounding for prev.PUnit before the new object is
            // built. The same holds for the other pressure copies below.
            PDrainTh = new ParamF(prev.PDrainTh);
            PUnit = prev.PUnit;
            MaxDevP = new ParamF(prev.MaxDevP);
            MaxP = new ParamF(prev.MaxP);
            MaxRateP = new ParamF(prev.MaxRateP);

            PLabel = prev.PLabel;
            PSPLabel = prev.PSPLabel;
            AlarmLimitsLabel = prev.AlarmLimitsLabel;

            BaseName = new string(prev.BaseName);
            DataFolder = new string(prev.DataFolder);
        }

        /// <summary>
        /// Reads each setting from the Program section, passing the current value along with the
        /// key. PUnit is read first so Convert is right. For example, a stored 400000 with PUnit
        /// bar gives 400000 / 100000 = 4, and MaxVal becomes floor(10000000 / 100000) = 100.
        /// </summary>
        public void LoadSettings()
        {
            ComPort.Value = _cfg.Read((E_COMPort)ComPort.Value, "Program", ComPort.NameSave);
            ComBaud.Value = _cfg.Read((E_COMBaud)ComBaud.Value, "Program", ComBaud.NameSave);
            PUnit = _cfg.Read<E_PUnitType>(PUnit, "Program", "PUnit");
            Address.Value = _cfg.Read(Address.Value, "Program", "Address");
            PrdTime.Value = _cfg.Read(PrdTime.Value, "Program", PrdTime.NameSave);

            // The converted value is rounded to six decimals here, and the getter then rounds it
            // again to the unit's precision.
            PDrainTh.Value = Math.Round(_cfg.Read<double>(PDrainTh.Value, "Program", PDrainTh.NameSave) / this.Convert, 6);
            PDrainTh.MaxVal = Math.Floor(10000000 / Convert);
            PDrainTh.NameLong = $"Pressure Drain Threshold ({PUnit})";

            MaxDevP.Value = Math.Round(_cfg.Read<double>(MaxDevP.Value, "Program", MaxDevP.NameSave) / Convert, 6);
            MaxDevP.MaxVal = Math.Floor(10000000 / Convert);

            MaxP.Value = Math.Round(_cfg.Read<double>(MaxP.Value, "Program", MaxP.NameSave) / this.Convert, 6);
            MaxP.MaxVal = Math.Floor(10000000 / Convert);

            MaxRateP.Value = Math.Round(_cfg.Read<double>(MaxRateP.Value, "Program", MaxRateP.NameSave) / this.Convert, 6);
            MaxRateP.MaxVal = Math.Floor(10000000 / Convert);

            BaseName = _cfg.Read(BaseName, "Program", "BaseName");
            // An empty base name, whether from the default or the ini, falls back to aepr.
            if (BaseName == "")
            {
                BaseName = "aepr";
            }
            DataFolder = _cfg.Read(DataFolder, "Program", "DataFolder");
            // An empty folder falls back to a Data path under the ProgramData environment folder.
            if (DataFolder == "")
            {
                DataFolder = Environment.GetEnvironmentVariable("ProgramData") + "\\Ralritec\\AEPR\\Data";
            }

            // The labels carry the unit name, e.g. Pressure (bar) when PUnit is bar.
            PLabel = $"Pressure ({this.PUnit})";
            PSPLabel = $"Pressure Setpoint ({this.PUnit})";
            AlarmLimitsLabel = $"Alarm Limits ({this.PUnit})";
        }

        /// <summary>
        /// Writes every setting to the Program section and then calls Save on the config. Pressures
        /// go back to whole pascals, e.g. 4 bar becomes floor(4 × 100000) = 400000.
        /// </summary>
        public void SaveSettings()
        {

            _cfg.Write((E_COMPort)ComPort.Value, "Program", ComPort.NameSave);
            _cfg.Write((E_COMBaud)ComBaud.Value, "Program", ComBaud.NameSave);
            _cfg.Write(PUnit, "Program", "PUnit");
            _cfg.Write(Address.Value, "Program", Address.NameSave);
            _cfg.Write(PrdTime.Value, "Program", PrdTime.NameSave);

            _cfg.Write(Math.Floor(PDrainTh.Value * this.Convert), "Program", PDrainTh.NameSave);
            _cfg.Write(Math.Floor(MaxDevP.Value * this.Convert), "Program", MaxDevP.NameSave);
            _cfg.Write(Math.Floor(MaxP.Value * this.Convert), "Program", MaxP.NameSave);
            _cfg.Write(Math.Floor(MaxRateP.Value * this.Convert), "Program", MaxRateP.NameSave);

            _cfg.Write(BaseName, "Program", "BaseName");
            _cfg.Write(DataFolder, "Program", "DataFolder");

            _cfg.Save();
        }

        /// <summary>
        /// Opens a folder picker that starts at the current DataFolder. When the dialog returns any
        /// result, the path in the settings object becomes DataFolder, which also refreshes
        /// ExamplePath.
        /// </summary>
        [RelayCommand]
        void SelectDataFolder()
        {
            var settings = new FolderBrowserDialogSettings
            {
                Description = "Select Data Folder",
                ShowNewFolderButton = true,
                SelectedPath = DataFolder,
            };

            var success = dlgService.ShowFolderBrowserDialog(this, settings);

            if (success.HasValue)
            {
                DataFolder = settings.SelectedPath;
            }
        }

        /// <summary>
        /// Setting DialogResult to true closes the modal dialog through MvvmDialogs and reports the
        /// edit as accepted.
        /// </summary>
        [RelayCommand]
        void Ok(object o)
        {
            DialogResult = true;
        }

    }
}
